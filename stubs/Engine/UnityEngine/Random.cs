// Stand-in for UnityEngine.Random (Unity 4.6 API): a seedable xorshift128 generator shared by the whole game.
// Setting seed restarts the sequence, so the same seed gives the same draws (not Unity's own numbers).
using System;

namespace UnityEngine
{
    public static class Random
    {
        static int currentSeed;
        static uint s0, s1, s2, s3;

        static Random() { seed = Environment.TickCount; }

        public static int seed
        {
            get { return currentSeed; }
            set
            {
                currentSeed = value;
                s0 = (uint)value;
                s1 = s0 * 1812433253u + 1u;
                s2 = s1 * 1812433253u + 1u;
                s3 = s2 * 1812433253u + 1u;
            }
        }

        static uint Next()
        {
            uint t = s0 ^ (s0 << 11);
            s0 = s1; s1 = s2; s2 = s3;
            s3 = s3 ^ (s3 >> 19) ^ t ^ (t >> 8);
            return s3;
        }

        // 0..1, both ends included.
        public static float value { get { return (Next() & 0x7FFFFFu) / 8388607f; } }

        // min..max, both ends included.
        public static float Range(float min, float max) { return min + (max - min) * value; }

        // min..max-1; with max < min, max+1..min; with max == min, min.
        public static int Range(int min, int max)
        {
            if (min < max) return (int)(min + Next() % (uint)(max - min));
            if (min > max) return (int)(min - Next() % (uint)(min - max));
            return min;
        }

        // A uniform point in the ball of radius 1.
        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    Vector3 p = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                    if (p.sqrMagnitude <= 1f) return p;
                }
            }
        }
    }
}
