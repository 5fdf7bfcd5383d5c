/*
 * Quadtree wrapper over a single root node that covers fixed Bounds. Count, Insert, Query and
 * ForEach all pass straight to the root, which holds the items.
 */
using System.Collections.Generic;
using System.Windows;

namespace QuadTreeLib
{
    public class QuadTree<T> where T : IHasBounds
    {
        /// <summary>
        /// The action receives QuadTreeNode instances, not the stored items.
        /// </summary>
        public delegate void QTAction(QuadTreeNode<T> obj);
        private QuadTreeNode<T> m_root;

        public Rect Bounds { get; }

        /// <summary>
        /// Bounds is set only here, and the root is never replaced afterwards.
        /// </summary>
        public QuadTree(Rect rectangle)
        {
            this.Bounds = rectangle;
            m_root = new QuadTreeNode<T>(Bounds);
        }

        public int Count
        {
            get
            {
                return m_root.Count;
            }
        }

        public void Insert(T item)
        {
            m_root.Insert(item);
        }

        public List<T> Query(Rect area)
        {
            return m_root.Query(area);
        }


        public void ForEach(QTAction action)
        {
            m_root.ForEach(action);
        }

    }
}
