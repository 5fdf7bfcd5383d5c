// Plain stand-in for Enyim.Collections' R-tree (RTree<T>, RTreeNode<T>, Envelope): items with their bounding boxes and
// the search for those whose box meets a given box. The entries are kept in one list and searched in full, which gives
// the same answers as a tree (maxEntries, the tree's node size, only shapes a real tree).
using System.Collections.Generic;
using System.Linq;

namespace Enyim.Collections
{
    /// <summary>An axis-aligned box from (X1, Y1) to (X2, Y2), edges included.</summary>
    public class Envelope
    {
        public Envelope(int x1, int y1, int x2, int y2)
        {
            X1 = System.Math.Min(x1, x2);
            Y1 = System.Math.Min(y1, y2);
            X2 = System.Math.Max(x1, x2);
            Y2 = System.Math.Max(y1, y2);
        }

        public int X1 { get; }
        public int Y1 { get; }
        public int X2 { get; }
        public int Y2 { get; }

        public bool Intersects(Envelope other) => X1 <= other.X2 && other.X1 <= X2 && Y1 <= other.Y2 && other.Y1 <= Y2;
    }

    public class RTreeNode<T>
    {
        internal RTreeNode(T data, Envelope envelope)
        {
            Data = data;
            Envelope = envelope;
        }

        public T Data { get; }

        public Envelope Envelope { get; }
    }

    public class RTree<T>
    {
        private readonly List<RTreeNode<T>> entries = new List<RTreeNode<T>>();

        public RTree(int maxEntries = 9)
        {
        }

        public void Insert(T data, Envelope envelope)
        {
            entries.Add(new RTreeNode<T>(data, envelope));
        }

        /// <summary>The entries whose box meets the given one, in the order they were inserted.</summary>
        public IList<RTreeNode<T>> Search(Envelope envelope)
        {
            return entries.Where(e => e.Envelope.Intersects(envelope)).ToList();
        }
    }
}
