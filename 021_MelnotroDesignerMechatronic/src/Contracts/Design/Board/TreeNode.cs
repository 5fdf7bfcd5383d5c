/*
 * A generic tree in which each node is itself the list of its child nodes and keeps a link back to
 * its parent.
 */
using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.Contracts.Design.Board
{
    internal class TreeNode<T> : List<TreeNode<T>>
    {
        public T Value { get; private set; }
        public TreeNode<T> Parent { get; private set; }

        public TreeNode(T value)
        {
            Value = value;
        }

        public TreeNode<T> Add(T value)
        {
            // The parent is set only here, so nodes added directly through the base list keep a
            // null Parent.
            var node = new TreeNode<T>(value) { Parent = this };
            base.Add(node);
            return node;
        }

        /// <summary>
        /// Collects values in post-order. For root A with children B (holding C) and D, the result
        /// is C, B, D, A.
        /// </summary>
        public List<T> ToFlatList()
        {
            var list = new List<T>();
            foreach (var node in this)
            {
                list.AddRange(node.ToFlatList());
            }

            list.Add(Value);
            return list;
        }
    }
}
