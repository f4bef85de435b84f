/*
 * Extends Array with ForEach, which calls an action with the array and each index tuple, for any
 * rank.
 */
using System;

namespace PELNOTOR.Mobile.Library
{
    public static class ArrayExtensions
    {
        public static void ForEach(this Array array, Action<Array, int[]> action)
        {
            // An array with any zero-length dimension has LongLength 0 and is skipped; otherwise
            // the walker would report index 0, which does not exist. Every call receives the same
            // Position array, which changes in place.
            if (array.LongLength == 0) return;

            ArrayTraverse walker = new ArrayTraverse(array);
            do action(array, walker.Position);
            while (walker.Step());
        }
    }
}
