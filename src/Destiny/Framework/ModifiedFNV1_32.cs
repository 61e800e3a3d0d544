using System;
using System.Text;

namespace Destiny.Framework
{
    public class ModifiedFNV1_32 : FNV1_32
    {
        protected override byte[] HashFinal()
        {
            // Extra mixing applied after the base hash. Changing any shift changes every value
            // produced earlier.
            hash += hash << 13;
            hash ^= hash >> 7;
            hash += hash << 3;
            hash ^= hash >> 17;
            hash += hash << 5;
            return BitConverter.GetBytes(hash);
        }
    }
}
