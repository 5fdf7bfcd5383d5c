/*
 * Finds simple cycles in an undirected graph given as edge pairs, where items 0 and 1 of each
 * inner list are the ends. BuildAdjacencyLists records every edge in both directions.
 * FindCyclesInGraph then runs a depth-first backtracking search from each node in turn, recording
 * the current path whenever a neighbour is the start node. The adjacency lists change during the
 * search: DoBacktrackForSample hides edges it has walked and puts them back, and each finished
 * start node loses its edges for good. An optional function can name extra nodes whose neighbours
 * are searched as if they belonged to the current node.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival
{
    /// <summary>
    /// Finds all cycles in a graph given as a list of edges.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class GraphCycleFinder<T> where T : class, IEquatable<T>
    {
        /// <summary>
        /// Duplicate edges are kept, so the same neighbour can appear twice in a list.
        /// </summary>
        private void AddToAdacencyList(Dictionary<T, List<T>> lists, T source, T destination)
        {
            List<T> destinationList = null;

            if (!lists.TryGetValue(source, out destinationList))
            {
                destinationList = new List<T>();
                lists.Add(source, destinationList);
            }

            destinationList.Add(destination);
        }

        /// <summary>
        /// An inner list with fewer than two items makes the indexer throw; items past the second
        /// are ignored.
        /// </summary>
        private Dictionary<T, List<T>> BuildAdjacencyLists(List<List<T>> graph)
        {
            var adjacencyLists = new Dictionary<T, List<T>>();

            foreach (var item in graph)
            {
                AddToAdacencyList(adjacencyLists, item[0], item[1]);
                AddToAdacencyList(adjacencyLists, item[1], item[0]);
            }

            return adjacencyLists;
        }

        /// <summary> Graph cycle search algorithm </summary>
        /// <param name="graph">Graph to search cycles within</param>
        /// <returns>List of detected cycles</returns>
        public List<List<T>> FindCyclesInGraph(List<List<T>> graph, Func<T, IEnumerable<T>> getToleranceSamplingNeighboursFunc)
        {
            var adjacencyLists = BuildAdjacencyLists(graph);

            var cycles = new List<List<T>>();
            foreach (var k in adjacencyLists.Keys)
            {
                // Each start node gets fresh visit state. Its edges are taken out once its search
                // is done, so a loop is reported only from the first of its nodes.
                var marked = new HashSet<T>();
                var currentStack = new Stack<T>();
                Backtrack(adjacencyLists, getToleranceSamplingNeighboursFunc, k, k, k, currentStack, marked, cycles);
                foreach (var i in adjacencyLists[k].ToArray())
                    adjacencyLists[i].Remove(k);
                adjacencyLists[k].Clear();
            }
            return cycles;
        }

        /// <summary>
        /// Pushes and marks k, then walks k's neighbours and those of each tolerance sample with
        /// the same predecessor. Finally it pops and unmarks k so k can sit on other paths. Samples
        /// themselves are never pushed or marked.
        /// </summary>
        private void Backtrack(Dictionary<T, List<T>> adjacencyLists, Func<T, IEnumerable<T>> getToleranceSamplingNeighboursFunc, T k, T source,
            T prevNode, Stack<T> currentStack, HashSet<T> marked, List<List<T>> cycles)
        {
            currentStack.Push(k);
            marked.Add(k);
            List<T> nextNodes = adjacencyLists[k];
            DoBacktrackForSample(adjacencyLists, getToleranceSamplingNeighboursFunc, k, source, prevNode, currentStack, marked, cycles, nextNodes);

            if (getToleranceSamplingNeighboursFunc != null)
            {
                foreach (T neighbourSample in getToleranceSamplingNeighboursFunc(k))
                {
                    if (adjacencyLists.TryGetValue(neighbourSample, out nextNodes))
                    {
                        DoBacktrackForSample(adjacencyLists, getToleranceSamplingNeighboursFunc, neighbourSample, source, prevNode, currentStack, marked, cycles, nextNodes);
                    }
                }
            }

            var z = currentStack.Pop();
            marked.Remove(z);
        }

        private void DoBacktrackForSample(Dictionary<T, List<T>> adjacencyLists, Func<T, IEnumerable<T>> getToleranceSamplingNeighboursFunc, T k, T source, T prevNode, 
            Stack<T> currentStack, HashSet<T> marked, List<List<T>> cycles, List<T> adjacencyList)
        {
            var removedFrom = new List<T>();
            foreach (var i in adjacencyList.ToArray())
            {
                // Skipping the node just come from stops an edge being walked straight back, which
                // would report every edge as a two-node cycle. At the start the predecessor is the
                // start node itself.
                if (prevNode.Equals(i))
                    continue;

                if (i.Equals(source))
                {
                    // A Stack enumerates from the top, so a cycle is listed from the current node
                    // back to the start node, without repeating the start.
                    cycles.Add(currentStack.ToList());
                }

                // Nodes already on the current path are not re-entered, which keeps cycles simple.
                if (!marked.Contains(i))
                {
                    Backtrack(adjacencyLists, getToleranceSamplingNeighboursFunc, i, source, k, currentStack, marked, cycles);
                }

                // Hiding the edge back to k stops the same loop being found again the other way
                // round. In triangle A-B-C searched from A, B's branch reports C, B, A, after
                // which B no longer lists A. The later C branch therefore reaches B and ends
                // there.
                if (adjacencyLists[i].Remove(k))
                    removedFrom.Add(i);
            }

            // The removed edges are put back before returning so other branches can use them.
            foreach (var i in removedFrom)
                adjacencyLists[i].Add(k);
        }
    }
}
