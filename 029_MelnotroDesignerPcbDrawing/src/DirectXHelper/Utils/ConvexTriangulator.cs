/*
 * Builds fan-triangle index lists for convex polygons, reusing one static list that grows to fit
 * the largest polygon requested so far.
 */
using System.Collections.Generic;

namespace DirectXHelper.Utils
{
    public static class ConvexTriangulator
    {
        static int initCacheCapacity = 1000;
        static List<uint> cachedIndexes = new List<uint>(initCacheCapacity);
        /// <summary>
        /// Highest vertex already covered by cached triangles; 1 means none. Each new vertex i adds
        /// the triangle (0, i-1, i), so a request for 5 points adds i = 2..4, which is nine
        /// indices.
        /// </summary>
        static int lastCachedIndex = 1;
        public static List<uint> GetIndexesForConvex(int pointsCount)
        {
            if (pointsCount < 3)
            {
                return new List<uint>();
            }
            if (lastCachedIndex < pointsCount - 1)
            {
                for (var i = lastCachedIndex + 1; i < pointsCount; i++)
                {
                    cachedIndexes.Add(0);
                    cachedIndexes.Add((uint)i - 1);
                    cachedIndexes.Add((uint)i);
                }
                lastCachedIndex = pointsCount - 1;
            }
            var indexCount = (pointsCount - 2) * 3;

            // GetRange returns a new list holding the first (n-2)*3 cached indices.
            return cachedIndexes.GetRange(0, indexCount);
        }
    }
}
