/*
 * Builds arrays of pseudo-random integers from one shared static generator.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace dtsvc
{
    public class RNG
    {
        static System.Random Random = new System.Random();
        public static int[] GetRandoms(int count,int min, int max)
        {
            List<int> nums = new List<int>();
            for (int i = 0; i < count; i++)
            {
                // The upper bound is exclusive, so min 1, max 7 yields values 1 to 6; a count of 0
                // returns an empty array.
                nums.Add(Random.Next(min, max));
            }

            return nums.ToArray();
        }
    }
}
