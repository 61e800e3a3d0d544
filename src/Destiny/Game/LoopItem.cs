/*
 * A base component tied to a UIWidget: it holds an Index and has empty, overridable hooks for
 * receiving data and for deletion.
 */
using System;
using UnityEngine;

namespace Destiny.Game
{
	[RequireComponent(typeof(UIWidget))]
	public class LoopItem : MonoBehaviour
	{
		public int Index = 0;

		public virtual void SetData(object obj)
		{

		}

		public virtual void SetDelete()
		{

		}
	}
}
