// Plain stand-in for the ConcurrentPriorityQueue package: a thread-safe queue whose Dequeue gives the element of the
// highest priority (of equal priorities, the one enqueued first); an element's priority can be changed while queued.
using System;
using System.Collections.Generic;

namespace ConcurrentPriorityQueue
{
    public class ConcurrentPriorityQueue<TElement, TPriority> where TPriority : IComparable<TPriority>
    {
        private readonly object sync = new object();
        private readonly List<KeyValuePair<TElement, TPriority>> items = new List<KeyValuePair<TElement, TPriority>>();

        public int Count
        {
            get { lock (sync) return items.Count; }
        }

        public void Enqueue(TElement element, TPriority priority)
        {
            lock (sync) items.Add(new KeyValuePair<TElement, TPriority>(element, priority));
        }

        public TElement Dequeue()
        {
            lock (sync)
            {
                if (items.Count == 0)
                    throw new InvalidOperationException("The queue is empty.");
                int best = 0;
                for (int i = 1; i < items.Count; i++)
                {
                    if (items[i].Value.CompareTo(items[best].Value) > 0)
                        best = i;
                }
                var element = items[best].Key;
                items.RemoveAt(best);
                return element;
            }
        }

        public bool Contains(TElement element)
        {
            lock (sync) return items.FindIndex(p => EqualityComparer<TElement>.Default.Equals(p.Key, element)) >= 0;
        }

        public void UpdatePriority(TElement element, TPriority priority)
        {
            lock (sync)
            {
                int index = items.FindIndex(p => EqualityComparer<TElement>.Default.Equals(p.Key, element));
                if (index >= 0)
                    items[index] = new KeyValuePair<TElement, TPriority>(element, priority);
            }
        }
    }
}
