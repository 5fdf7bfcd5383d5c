/*
 * Keeps the latest pushes, at most Limit of them, in a linked list with the newest first. Push,
 * Contains and enumeration share one lock; each push raises a Count change and then a single
 * Reset, which covers both the insert and any drop.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Melnotro.Controls.Wpf;

/// <summary>
/// Stack of at most Limit items, newest first. Pushing onto a full stack drops the oldest item.
/// </summary>
public class LimitedStack<T> : IEnumerable<T>, IEnumerable, INotifyPropertyChanged, INotifyCollectionChanged
{
	private readonly LinkedList<T> items = new LinkedList<T>();

	private readonly object lockObject = new object();

	public int Limit { get; }

	public int Count => items.Count;

	public LimitedStack(int limit)
	{
		Limit = limit;
	}

	public void Push(T obj)
	{
		lock (lockObject)
		{
			items.AddFirst(obj);
			// Limit 3 holding C, B, A: pushing D gives four items, so A, the oldest, is dropped; a
			// Limit of 0 or less drops the new item itself.
			if (items.Count > Limit)
			{
				items.RemoveLast();
			}
			OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}
	}

	public bool Contains(T obj)
	{
		lock (lockObject)
		{
			return items.Contains(obj);
		}
	}

	public event PropertyChangedEventHandler PropertyChanged;

	public event NotifyCollectionChangedEventHandler CollectionChanged;

	protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
	{
		OnPropertyChanged("Count");
		this.CollectionChanged?.Invoke(this, e);
	}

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
			// Enumerates a copy, so a later Push cannot alter a walk in progress.
			return new List<T>(items).GetEnumerator();
		}
	}
}
