/*
 * Holds the data records for polygon clipping. PolyTree is the root PolyNode: it keeps every node
 * in the flat m_AllPolys list, while m_Childs holds only the top-level nodes. IntersectNode
 * records two edges and the point where they meet, and MyIntersectNodeSort orders these by Y,
 * largest first. LocalMinima and Scanbeam form singly linked lists through Next, OutPt links both
 * ways through Next and Prev, and Join pairs two OutPts with an offset point.
 */
#nullable enable

using System.Collections.Generic;

namespace ClipperLib
{
    public class PolyTree : PolyNode
    {
        internal List<PolyNode> m_AllPolys = new List<PolyNode>();

        ~PolyTree()
        {
            Clear();
        }

        public void Clear()
        {
            // Clear empties both the flat list of all nodes and the top-level children. The
            // finalizer also calls it.
            for (int i = 0; i < m_AllPolys.Count; i++)
                m_AllPolys[i] = null!;
            m_AllPolys.Clear();
            m_Childs.Clear();
        }

        public PolyNode? GetFirst()
        {
            if (m_Childs.Count > 0)
                return m_Childs[0];
            else
                return null;
        }

        public int Total
        {
            get
            {
                // With three nodes stored, and a first top-level child that is not the first
                // stored node, Total reports 2.
                int result = m_AllPolys.Count;
                //with negative offsets, ignore the hidden outer polygon ...
                if (result > 0 && m_Childs[0] != m_AllPolys[0]) result--;
                return result;
            }
        }

    }
    public class IntersectNode
    {
        internal TEdge? Edge1;
        internal TEdge? Edge2;
        internal IntPoint Pt;
    }

    public class MyIntersectNodeSort : IComparer<IntersectNode>
    {
        public int Compare(IntersectNode? node1, IntersectNode? node2)
        {
            // The sign is taken from a long difference instead of returning it as an int, which
            // could overflow. Y values of 5 and 9 compare so that 9 sorts first. A null node
            // throws.
            long i = node2!.Pt.Y - node1!.Pt.Y;
            if (i > 0) return 1;
            else if (i < 0) return -1;
            else return 0;
        }
    }

    internal class LocalMinima
    {
        internal long Y;
        internal TEdge? LeftBound;
        internal TEdge? RightBound;
        internal LocalMinima? Next;
    }

    internal class Scanbeam
    {
        internal long Y;
        internal Scanbeam? Next;
    }

    internal class OutPt
    {
        internal int Idx;
        internal IntPoint Pt;
        internal OutPt? Next;
        internal OutPt? Prev;
    }

    internal class Join
    {
        internal OutPt? OutPt1;
        internal OutPt? OutPt2;
        internal IntPoint OffPt;
    }
}
