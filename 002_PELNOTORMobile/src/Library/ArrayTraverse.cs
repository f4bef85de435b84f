/*
 * Walks every index tuple of an array like an odometer, with dimension 0 changing fastest.
 * Position starts at all zeros and Step advances it in place.
 */
using System;

namespace PELNOTOR.Mobile.Library
{
    internal class ArrayTraverse
    {
        public int[] Position;
        private int[] maxLengths;

        public ArrayTraverse(Array array)
        {
            maxLengths = new int[array.Rank];
            for (int i = 0; i < array.Rank; ++i)
            {
                maxLengths[i] = array.GetLength(i) - 1;
            }
            Position = new int[array.Rank];
        }

        public bool Step()
        {
            // For a 2×3 array the bounds are {1,2}, and Step yields {1,0}, {0,1}, {1,1}, {0,2},
            // {1,2}. It then returns false because every index is at its maximum.
            for (int i = 0; i < Position.Length; ++i)
            {
                if (Position[i] < maxLengths[i])
                {
                    Position[i]++;
                    for (int j = 0; j < i; j++)
                    {
                        Position[j] = 0;
                    }
                    return true;
                }
            }
            return false;
        }
    }
}
