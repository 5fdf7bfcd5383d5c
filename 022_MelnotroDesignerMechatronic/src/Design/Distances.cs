/*
 * Finds the nearest pair between two lists of objects by caching a matrix of straight-line
 * distances between their transforms. The constructor builds the matrix, GetClosestPair scans it,
 * and RemoveObject drops an object from whichever list holds it and rebuilds the whole matrix so
 * row and column indices stay aligned with the lists. The lists are kept by reference, so removals
 * also change the caller's lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;

namespace Melnotro.Designer.Mechatronic.Design
{
    internal class Distances
    {
        private readonly List<IMbaObject> firstObjects;
        private readonly List<IMbaObject> sndObjects;

        /// <summary>
        /// Entry [i, j] is the distance from firstObjects[i] to sndObjects[j].
        /// </summary>
        private double[,] distances;

        public bool AreEmpty => firstObjects.Count == 0 || sndObjects.Count == 0;

        public Distances(List<IMbaObject> firstObjects, List<IMbaObject> sndObjects)
        {
            this.firstObjects = firstObjects;
            this.sndObjects = sndObjects;

            distances = GetDistances();
        }

        public Tuple<IMbaObject, IMbaObject> GetClosestPair()
        {
            // Starting at the largest entry lets any cell qualify; with <= ties go to the last
            // cell in row-major order, so [[3,1],[1,5]] returns row 1, column 0. Max throws
            // InvalidOperationException when the matrix is empty, which AreEmpty detects.
            var minimalDistance = distances.Cast<double>().Max();
            var minRow = 0;
            var minCol = 0;

            for (var i = 0; i < distances.GetLength(0); i++)
            {
                for (var j = 0; j < distances.GetLength(1); j++)
                {
                    if (!(distances[i, j] <= minimalDistance))
                        continue;

                    minimalDistance = distances[i, j];
                    minRow = i;
                    minCol = j;
                }
            }

            return new Tuple<IMbaObject, IMbaObject>(firstObjects[minRow], sndObjects[minCol]);
        }
        public void RemoveObject(IMbaObject objectToRemove)
        {
            // List.Remove drops only the first occurrence.
            if (firstObjects.Contains(objectToRemove)) firstObjects.Remove(objectToRemove);
            if (sndObjects.Contains(objectToRemove)) sndObjects.Remove(objectToRemove);
            distances = GetDistances();
        }
        private double[,] GetDistances()
        {
            var result = new double[firstObjects.Count, sndObjects.Count];

            for (var i = 0; i < firstObjects.Count; i++)
            {
                for (var j = 0; j < sndObjects.Count; j++)
                {
                    result[i, j] = MbaObjectsDistance(firstObjects[i], sndObjects[j]);
                }
            }
            return result;
        }
        private double MbaObjectsDistance(IMbaObject obj1, IMbaObject obj2)
        {
            var bt = BodyTransformation.FromTransformationMatrix(obj1.Transform - obj2.Transform);
            // Raising to 0.5 is a square root, so a translation of (3, 4, 0) gives 5.
            return Math.Pow(bt.TranslationX * bt.TranslationX + bt.TranslationY * bt.TranslationY + bt.TranslationZ * bt.TranslationZ, 0.5);
        }

    }
}
