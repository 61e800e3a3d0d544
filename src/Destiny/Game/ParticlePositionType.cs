/*
 * Particle anchor kinds numbered 0 to 7, Feet first.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum ParticlePositionType
    {
        /// <summary>
        /// Feet holds 0, so an unset value places particles there.
        /// </summary>
        Feet,
        Attack,
        Head,
        EnemyCenter,
        SelfCenter,
        AllCenter,
        FireToAttack,
        Fire
    }
}
