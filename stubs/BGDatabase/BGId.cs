// Stand-in for BansheeGz BGDatabase: BGId, the 128-bit id of metas, fields and entities.
using System;

namespace BansheeGz.BGDatabase
{
    public readonly struct BGId : IEquatable<BGId>
    {
        internal readonly ulong First;
        internal readonly ulong Second;

        public BGId(long first, long second) : this(unchecked((ulong)first), unchecked((ulong)second))
        {
        }

        public BGId(ulong first, ulong second)
        {
            First = first;
            Second = second;
        }

        public bool Equals(BGId other)
        {
            return First == other.First && Second == other.Second;
        }

        public override bool Equals(object obj)
        {
            return obj is BGId other && Equals(other);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(First, Second);
        }

        public static bool operator ==(BGId a, BGId b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(BGId a, BGId b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return First + "," + Second;
        }
    }
}
