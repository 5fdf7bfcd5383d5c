/*
 * Arranges board contours into a containment tree under a synthetic root so they can be returned
 * in nesting order. Insert starts at the root and descends through Children while the new contour
 * lies inside a node. It attaches the contour at the deepest such node, or slots it above a node
 * it encloses, and then pulls in any siblings it encloses. Pairwise relations come from
 * Node.GetRelationToNode and are memoised in a cache keyed by node Id that all insertions share.
 * GetContoursForBuild walks the finished tree depth-first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    public class ContourTree
    {
        /// <summary>
        /// Relation of one node to another, seen from the first: Parent means the first encloses
        /// the second, and Child means it lies inside it.
        /// </summary>
        public enum NodeRelation
        {
            Equal,
            Neighbour,
            Intersection,
            Child,
            Parent,
        }

        private readonly IBoardGeometryService boardGeometryService;
        private readonly IErrorHandlingService errorHandlingService;
        
        /// <summary>
        /// Keyed by "fromId_toId" and filled only for relations computed from contour points, each
        /// stored together with its inverse under the reversed key.
        /// </summary>
        private readonly Dictionary<string, NodeRelation> relationCache = new Dictionary<string, NodeRelation>();

        private readonly Node root;

        public ContourTree(IBoardGeometryService boardGeometryService, IErrorHandlingService errorHandlingService)
        {
            this.boardGeometryService = boardGeometryService;
            this.errorHandlingService = errorHandlingService;
            // The root has an empty contour and no parent, and GetRelationToNode treats it as the
            // parent of every node, so every insertion can start here.
            this.root = new Node(Contour.Empty, null, boardGeometryService, false, true);
        }

        public void Insert(Contour contour, bool isVia = false)
        {
            // The node starts without a parent and Insert sets one; a contour equal to one already
            // in the tree is not added and is only logged.
            var node = new Node(contour, null, boardGeometryService, isVia);
            Insert(node, root, out var foundEqual);

            if (foundEqual)
            {
                errorHandlingService.Logger.Debug("Found equal contour. Skip adding");
            }
        }

        /// <summary>
        /// One contour in the tree; its bounding box, wrapped complex shape and outline points are
        /// computed on first use and reused by later relation checks.
        /// </summary>
        public class Node
        {
            private readonly IBoardGeometryService boardGeometryService;
            private readonly Contour contour;

            private BoardPoint[] points;
            private BoardRect boundingBox;
            private ComplexShape complexShape;

            public bool IsRoot { get; }
            public List<Node> Children { get; }
            public Node Parent { get; set; }
            public bool IsVia { get; }

            public Node(Contour contour, Node parent, IBoardGeometryService boardGeometryService, bool isVia, bool isRoot = false)
            {
                Parent = parent;
                IsVia = isVia;
                IsRoot = isRoot;
                this.contour = contour;
                this.boardGeometryService = boardGeometryService;

                Children = new List<Node>();
                // The Id forms half of the relation cache key in ContourTree.GetRelation.
                Id = Guid.NewGuid().ToString();
            }

            public Contour Contour => contour;

            public string Id { get; }

            /// <summary>
            /// Depth parity decides the role: the root is level 0, contours directly under it are
            /// level 1 and not cuts, contours inside those are level 2 and cuts, and so on
            /// alternating.
            /// </summary>
            public bool IsCut => NodeLevel % 2 == 0;

            public int NodeLevel
            {
                get
                {
                    // Counts ancestors by walking Parent links, so the value changes whenever the
                    // node is moved to another parent.
                    var level = 0;
                    var node = Parent;
                    while (node != null)
                    {
                        level++;
                        node = node.Parent;
                    }
                    return level;
                }
            }


            /// <summary>
            /// Example: fromNode.GetRelationToNode(toNode)=NodeRelation.Parent means Node with Id=fromNodeId is Parent to Node with Id=toNode.Id
            /// </summary>
            public NodeRelation GetRelationToNode(Node node, out bool isComputedByContourPoints)
            {
                isComputedByContourPoints = false;
                // Root checks come first: the root encloses everything, and everything lies inside
                // the root; these results are not marked as point-based, so GetRelation does not
                // cache them.
                if (IsRoot)
                {
                    return NodeRelation.Parent;
                }
                if (node.IsRoot)
                {
                    return NodeRelation.Child;
                }

                var boundingBox = GetBoundingBox();
                var secondBoundingBox = node.GetBoundingBox();

                // Cheap pre-check: boxes that neither intersect nor contain one another mean the
                // contours are apart, so the point tests are skipped and the result is not cached.
                var isNeighbour = !boundingBox.Intersects(secondBoundingBox) &&
                                  !boundingBox.Contains(secondBoundingBox) &&
                                  !secondBoundingBox.Contains(boundingBox);

                if (isNeighbour)
                {
                    return NodeRelation.Neighbour;
                }

                isComputedByContourPoints = true;

                var boardPoints = GetPoints(this);
                var secondBoardPoints = GetPoints(node);
                
                var complexShape = GetComplexShape();
                var secondComplexShape = node.GetComplexShape();

                // Equality is tested first so identical shapes report Equal rather than Parent or
                // Child.
                if (ShapeComparisonUtility.Equal(complexShape, secondComplexShape))
                {
                    return NodeRelation.Equal;
                }

                // Containment is decided from outline points: every point of the other outline
                // inside this shape gives Parent, and the reverse gives Child.
                var firstIncludesSecond = TopologyHelper.IsAllPointsInComplexShape(complexShape, secondBoardPoints, false);
                if (firstIncludesSecond)
                {
                    return NodeRelation.Parent;
                }

                var secondIncludesFirst = TopologyHelper.IsAllPointsInComplexShape(secondComplexShape, boardPoints, false);
                if (secondIncludesFirst)
                {
                    return NodeRelation.Child;
                }

                // Some points inside in either direction means the outlines overlap; with none
                // inside, only the boxes overlapped, e.g. two L shapes whose boxes cross, and the
                // pair counts as Neighbour.
                var isIntersectPoints = TopologyHelper.IsAnyPointInComplexShape(complexShape, secondBoardPoints, false) ||
                                        TopologyHelper.IsAnyPointInComplexShape(secondComplexShape, boardPoints, false);
                if (isIntersectPoints)
                {
                    return NodeRelation.Intersection;
                }

                return NodeRelation.Neighbour;
            }

            private BoardRect GetBoundingBox()
            {
                // Computed lazily from the complex shape; a box equal to default(BoardRect) is
                // treated as not yet computed.
                if (boundingBox == default(BoardRect))
                {
                    boundingBox = boardGeometryService.GetShapeBoundingBox2(GetComplexShape(), precise: true);
                }
                return boundingBox;
            }

            private ComplexShape GetComplexShape()
            {
                if (complexShape != null)
                {
                    return complexShape;
                }

                // A single shape is wrapped in a one-element ComplexShape so comparison and point
                // tests treat both kinds alike; the result is cached.
                var shape = contour.Shape.ShapeType == GeometricShapeType.Complex
                    ? (ComplexShape) contour.Shape
                    : new ComplexShape { Shapes = new[] { contour.Shape } };

                complexShape = shape;
                return shape;
            }

            private BoardPoint[] GetPoints(Node node)
            {
                // Works on the node passed in, not on this, and caches the outline points in that
                // node's field.
                if (node.points != null)
                {
                    return node.points;
                }

                GeometricShape[] dzShapes;
                if (node.contour.Shape.ShapeType == GeometricShapeType.Complex)
                {
                    dzShapes = ((ComplexShape) node.contour.Shape).Shapes;
                }
                else
                {
                    dzShapes = new[] { node.contour.Shape };
                }

                node.points = boardGeometryService.GetShapeOutlinePoints(dzShapes);
                return node.points;
            }

            public IEnumerable<Node> GetContoursByBuildOrder()
            {
                // Pre-order, depth-first: a node comes before its children. Non-via nodes,
                // including the root with its empty contour, are always returned; a via is
                // returned only where IsCut holds, yet its children are still visited.
                if (IsVia)
                {
                    if (IsCut)
                    {
                        yield return this;
                    }
                }
                else
                {
                    yield return this;
                }

                foreach (var item in Children.SelectMany(child => child.GetContoursByBuildOrder()))
                {
                    yield return item;
                }
            }

        }

        private bool Insert(Node node, Node rootNode, out bool foundEqual)
        {
            // True means node was placed somewhere under rootNode. False means it was not placed
            // there, either because it lies outside rootNode or because an equal contour was
            // found, which foundEqual tells apart.
            foundEqual = false;
            var relation = GetRelation(node, rootNode);

            // it's same contour. Skip adding
            if (relation == ContourTree.NodeRelation.Equal)
            {
                foundEqual = true;
                return false;
            }

            // if relation is Parent then we should insert node to certain children. If there are own children we should check children else insert to root
            // Example. Rect is parent for Circle. If we Insert Circle to root - it will be a child. But we know that rect is parent for circle.  
            if (relation == ContourTree.NodeRelation.Child || rootNode.IsRoot)
            {
                // check own children
                foreach (var child in rootNode.Children)
                {
                    // The first child that accepts the node wins, so the node lands at the deepest
                    // enclosing contour; an Equal found anywhere below stops the search.
                    if (Insert(node, child, out foundEqual))
                    {
                        return true;
                    }

                    if (foundEqual)
                    {
                        return false;
                    }
                }

                // Detaching from an old parent matters when FetchNeighboursIntoChildren re-inserts
                // an existing sibling; a new node has no parent yet.
                if (node.Parent != null)
                {
                    node.Parent.Children.Remove(node);
                }

                node.Parent = rootNode;
                rootNode.Children.Add(node);
                FetchNeighboursIntoChildren(node);
                return true;
            }
            else if (relation == ContourTree.NodeRelation.Neighbour || relation == ContourTree.NodeRelation.Intersection)
            {
                // skip insert
                return false;
            }
            else if (relation == ContourTree.NodeRelation.Parent)
            {
                // insert node and fetch node for rootNode to node
                if (node.Parent != null)
                {
                    node.Parent.Children.Remove(node);
                }

                // rootNode cannot be the root here, because every relation to the root is Child,
                // so its Parent is set; node takes rootNode's place among those children and
                // rootNode becomes node's child.
                var parent = rootNode.Parent;

                parent.Children.Remove(rootNode);
                parent.Children.Add(node);
                node.Parent = parent;

                rootNode.Parent = node;
                node.Children.Add(rootNode);
                
                // Example: circles A and B sit under the root and a rectangle encloses both.
                // Inserting the rectangle replaces A here, and the fetch then re-inserts B, which
                // is Child of the rectangle and Neighbour of A, so B moves under the rectangle
                // too.
                FetchNeighboursIntoChildren(node);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Method to check parent children to add.
        /// </summary>
        private void FetchNeighboursIntoChildren(Node node)
        {
            // Iterates over a copy because Insert moves siblings out of this list. A sibling the
            // node encloses is moved under it, a Neighbour or Intersection stays, and an equal one
            // is removed after its children are re-inserted under the node.
            foreach (var node1 in node.Parent.Children.Where(node1 => node1 != node).ToList())
            {
                {
                    if (node1 != node)
                    {
                        Insert(node1, node, out bool foundEqual);

                        if (foundEqual)
                        {
                            foreach (var child in node1.Children.ToList())
                            {
                                Insert(child, node, out _);
                            }

                            node1.Parent.Children.Remove(node1);
                            errorHandlingService.Logger.Trace("Found equal shape while fetching neighbours. Contour is removed.");
                        }
                    }
                }
            }
        }

        public IEnumerable<Node> GetContoursForBuild()
        {
            return root.GetContoursByBuildOrder();
        }


        private NodeRelation GetRelation(Node fromNode, Node toNode)
        {
            // The key is directional: "A_B" holds the relation of A to B.
            var key = fromNode.Id + "_" + toNode.Id;

            if (relationCache.TryGetValue(key, out var nodeRelation))
            {
                return nodeRelation;
            }

            nodeRelation = fromNode.GetRelationToNode(toNode, out var isComputedByContourPoints);

            // Bounding-box and root results are returned without caching.
            if (!isComputedByContourPoints)
            {
                return nodeRelation;
            }
            
            relationCache[key] = nodeRelation;
            // Storing the inverse lets the reversed query hit the cache: Parent and Child swap,
            // and the other relations are symmetric.
            var key2 = toNode.Id + "_" + fromNode.Id;

            switch (nodeRelation)
            {
                case NodeRelation.Neighbour:
                    relationCache[key2] = NodeRelation.Neighbour;
                    break;

                case NodeRelation.Parent:
                    relationCache[key2] = NodeRelation.Child;
                    break;

                case NodeRelation.Child:
                    relationCache[key2] = NodeRelation.Parent;
                    break;

                case NodeRelation.Equal:
                    relationCache[key2] = NodeRelation.Equal;
                    break;

                case NodeRelation.Intersection:
                    relationCache[key2] = NodeRelation.Intersection;
                    break;
            }

            return nodeRelation;
        }

    }
}
