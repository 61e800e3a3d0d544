/*
 * Three pet stone states, declared without [Serializable] unlike the enums around it.
 */
using Destiny.Core;
using UnityEngine;

namespace Destiny.Game
{
    public enum PetStoneConfigStatus { None, Active, Locked }
}
