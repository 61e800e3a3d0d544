/*
 * Plain pairing of a gamer Guid with an integer NPCTag, with no protobuf attributes.
 */
using System;

namespace Destiny.Game
{
    public class VoidTestGamer
    {
        public Guid GamerID;
        public int NPCTag;
    }
}
