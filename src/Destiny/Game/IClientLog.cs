/*
 * Contract for objects that can write themselves to the client log.
 */
using System.Xml.Serialization;
using Destiny.Framework;
using UnityEngine;

namespace Destiny.Game
{
	public interface IClientLog
	{
		void ToLog();
	}
}
