using System.Collections.Generic;
using System.Windows;

namespace QuadTreeLib
{
    /// <summary>
    /// A node of a <see cref="QuadTree{T}"/> covering a rectangle. An item goes down to the
    /// smallest quarter that wholly contains its bounds; items that straddle quarters, or that
    /// reach a node too small to split, stay in that node.
    /// </summary>
    public class QuadTreeNode<T> where T : IHasBounds
    {
        /// <summary>
        /// Nodes smaller than this on either side are not split.
        /// </summary>
        private const double MinSize = 1.0;

        private readonly List<T> contents = new List<T>();
        private readonly List<QuadTreeNode<T>> nodes = new List<QuadTreeNode<T>>(4);

        public QuadTreeNode(Rect bounds)
        {
            Bounds = bounds;
        }

        public Rect Bounds { get; }

        public bool IsEmpty => contents.Count == 0 && nodes.Count == 0;

        public List<T> Contents => contents;

        /// <summary>
        /// The number of items in this node and all below it.
        /// </summary>
        public int Count
        {
            get
            {
                int count = contents.Count;
                foreach (var node in nodes)
                    count += node.Count;
                return count;
            }
        }

        public void Insert(T item)
        {
            if (!Bounds.Contains(item.Bounds))
            {
                // Only the root receives items outside its area; it keeps them.
                contents.Add(item);
                return;
            }

            if (nodes.Count == 0)
                CreateSubNodes();

            foreach (var node in nodes)
            {
                if (node.Bounds.Contains(item.Bounds))
                {
                    node.Insert(item);
                    return;
                }
            }

            contents.Add(item);
        }

        /// <summary>
        /// The items whose bounds intersect the area.
        /// </summary>
        public List<T> Query(Rect area)
        {
            var results = new List<T>();
            Query(area, results);
            return results;
        }

        private void Query(Rect area, List<T> results)
        {
            foreach (var item in contents)
            {
                if (area.IntersectsWith(item.Bounds))
                    results.Add(item);
            }

            foreach (var node in nodes)
            {
                if (node.IsEmpty)
                    continue;

                if (area.Contains(node.Bounds))
                    node.AddAll(results);
                else if (node.Bounds.IntersectsWith(area))
                    node.Query(area, results);
            }
        }

        private void AddAll(List<T> results)
        {
            results.AddRange(contents);
            foreach (var node in nodes)
                node.AddAll(results);
        }

        /// <summary>
        /// Calls the action on this node and then on every node below it.
        /// </summary>
        public void ForEach(QuadTree<T>.QTAction action)
        {
            action(this);
            foreach (var node in nodes)
                node.ForEach(action);
        }

        private void CreateSubNodes()
        {
            if (Bounds.Height < MinSize || Bounds.Width < MinSize)
                return;

            double halfWidth = Bounds.Width / 2;
            double halfHeight = Bounds.Height / 2;

            nodes.Add(new QuadTreeNode<T>(new Rect(Bounds.Left, Bounds.Top, halfWidth, halfHeight)));
            nodes.Add(new QuadTreeNode<T>(new Rect(Bounds.Left, Bounds.Top + halfHeight, halfWidth, halfHeight)));
            nodes.Add(new QuadTreeNode<T>(new Rect(Bounds.Left + halfWidth, Bounds.Top, halfWidth, halfHeight)));
            nodes.Add(new QuadTreeNode<T>(new Rect(Bounds.Left + halfWidth, Bounds.Top + halfHeight, halfWidth, halfHeight)));
        }
    }
}
