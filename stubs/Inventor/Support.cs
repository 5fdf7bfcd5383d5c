// Stand-in for the Inventor program's object model: helpers of this stand-in (not program types). The program's
// collections count from 1 and expose indexed properties (Item[...], NameIsUsed[...], Cell[r, c]); these give
// the same forms in C#.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Inventor
{
    /// <summary>An indexed property: reads and writes through the owner's delegates.</summary>
    public sealed class IndexedProperty<TKey, TValue>
    {
        private readonly Func<TKey, TValue> get;
        private readonly Action<TKey, TValue> set;

        public IndexedProperty(Func<TKey, TValue> get, Action<TKey, TValue> set = null)
        {
            this.get = get;
            this.set = set;
        }

        public TValue this[TKey key]
        {
            get { return get(key); }
            set
            {
                if (set == null)
                {
                    throw new InvalidOperationException("The property is read-only.");
                }
                set(key, value);
            }
        }
    }

    /// <summary>A program collection: 1-based Item, Count and enumeration over a list it owns.</summary>
    public class ItemList<T> : IEnumerable
    {
        protected readonly List<T> items = new List<T>();

        public int Count => items.Count;

        public T this[int index] => items[index - 1];

        internal void AddItem(T item) => items.Add(item);

        internal bool RemoveItem(T item) => items.Remove(item);

        internal IEnumerable<T> Items => items;

        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();
    }

    /// <summary>The Cell[row, column] property of the matrices, counting from 1.</summary>
    public sealed class MatrixCells
    {
        private readonly double[,] cells;

        internal MatrixCells(double[,] cells)
        {
            this.cells = cells;
        }

        public double this[int row, int column]
        {
            get { return cells[row - 1, column - 1]; }
            set { cells[row - 1, column - 1] = value; }
        }
    }
}

namespace Inventor
{
    /// <summary>A dimension or geometric constraint of a sketch; the stand-in sketches record none of their own.</summary>
    public class SketchConstraint
    {
        internal SketchConstraints Owner { get; set; }

        public ObjectTypeEnum Type { get; internal set; }

        public void Delete() => Owner?.RemoveItem(this);
    }

    /// <summary>A sketch's dimension or geometric constraints, 1-based.</summary>
    public class SketchConstraints : ItemList<SketchConstraint>
    {
    }
}
