/*
 * A fixed-size ring buffer that overwrites its oldest slot once full. Every Enqueue raises Count
 * and Reset notifications so bound views refresh.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Melnotro.Controls.Wpf;

public class LimitedQueue<T> : IEnumerable<T>, IEnumerable, INotifyPropertyChanged, INotifyCollectionChanged
{
	private readonly T[] queue;

	private int counter;

	private readonly object lockObject = new object();

	public int Limit { get; }

	public int Count => queue.Length;

	public LimitedQueue(int limit)
	{
		Limit = limit;
		queue = new T[limit];
		counter = 0;
	}

	public void Enqueue(T obj)
	{
		lock (lockObject)
		{
			// counter is the next slot to write. With limit 3, enqueuing a, b, c, d leaves [d, b,
			// c] with counter at 1.
			if (counter == Limit)
			{
				counter = 0;
			}
			queue[counter] = obj;
			counter++;
			// Raised inside the lock, so handlers run before another Enqueue can proceed.
			OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}
	}

	public event PropertyChangedEventHandler PropertyChanged;

	protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
	{
		OnPropertyChanged("Count");
		this.CollectionChanged?.Invoke(this, e);
	}

	public event NotifyCollectionChangedEventHandler CollectionChanged;

	protected virtual void OnPropertyChanged(string propertyName)
	{
		this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}

	public IEnumerator<T> GetEnumerator()
	{
		lock (lockObject)
		{
			// Yields slots in array order, not insertion order, and yields unfilled slots as
			// default(T).
			return queue.Cast<T>().GetEnumerator();
		}
	}
}
