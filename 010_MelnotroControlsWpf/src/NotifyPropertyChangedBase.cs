/*
 * Base class for change-notifying objects. Every setter helper goes through Set, which compares
 * old and new values and, on a change, raises PropertyChanging, assigns, then raises
 * PropertyChanged. The Run and RunTask variants add a follow-up action or an unawaited task
 * through AsyncTaskRunner only when the value changed. The Unconditional variants notify and act
 * even for equal values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using JetBrains.Annotations;

namespace Melnotro.Controls.Wpf;

public class NotifyPropertyChangedBase : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyPropertyChanging
{
	/// <summary>
	/// Both events start with an empty handler, so they are never null and can be invoked without a
	/// check.
	/// </summary>
	public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging = delegate
	{
	};

	public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged = delegate
	{
	};

	public void RaisePropertyChanged(string propertyName)
	{
		OnPropertyChanged(propertyName);
	}

	protected virtual void OnPropertyChanging(string propertyName)
	{
		this.PropertyChanging(this, new System.ComponentModel.PropertyChangingEventArgs(propertyName));
	}

	protected virtual void OnPropertyChanged(string propertyName)
	{
		this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
	}

	/// <summary>
	/// Because Set is virtual, an override changes every Set-based helper below but not the
	/// Unconditional ones, which assign directly.
	/// </summary>
	protected virtual bool Set<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
	{
		// Uses the type's default equality, so assigning a new instance that equals the old one
		// counts as unchanged when the type overrides Equals.
		bool isEqual = EqualityComparer<T>.Default.Equals(field, value);
		if (!isEqual)
		{
			OnPropertyChanging(propertyName);
			field = value;
			OnPropertyChanged(propertyName);
		}
		return !isEqual;
	}

	protected bool SetAndRun<T>(ref T field, T value, Action action, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
	{
		bool isChanged = Set(ref field, value, propertyName);
		if (isChanged)
		{
			action();
		}
		return isChanged;
	}

	protected bool SetAndRunTask<T>(ref T field, T value, Func<Task> task, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null, bool withReport = false)
	{
		bool isChanged = Set(ref field, value, propertyName);
		if (isChanged)
		{
			// The returned task is discarded, so the setter returns before the task finishes and
			// does not see its exceptions.
			ExecuteTaskAsync(task, propertyName, withReport);
		}
		return isChanged;
	}

	protected bool SetAndRunTask<T>(ref T field, T value, Func<T, Task> task, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null, bool withReport = false)
	{
		bool isChanged = Set(ref field, value, propertyName);
		if (isChanged)
		{
			ExecuteTaskAsync(task, value, propertyName, withReport);
		}
		return isChanged;
	}

	protected bool SetAndNotifyChangedProperties<T>(ref T field, T value, params string[] propertyNames)
	{
		// The first name gets Changing and Changed around the assignment; the rest get only
		// Changed afterwards. For ("Name", "DisplayName") that is Changing Name, Changed Name,
		// Changed DisplayName.
		bool isChanged = Set(ref field, value, propertyNames.FirstOrDefault());
		if (isChanged)
		{
			foreach (string item in propertyNames.Skip(1))
			{
				OnPropertyChanged(item);
			}
		}
		return isChanged;
	}

	protected void UnconditionalSet<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
	{
		OnPropertyChanging(propertyName);
		field = value;
		OnPropertyChanged(propertyName);
	}

	protected bool SetAndRun<T>(ref T field, T value, Action<T> action, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
	{
		bool isChanged = Set(ref field, value, propertyName);
		if (isChanged)
		{
			action(value);
		}
		return isChanged;
	}

	protected void UnconditionalSetAndRun<T>(ref T field, T value, Action action, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
	{
		OnPropertyChanging(propertyName);
		field = value;
		OnPropertyChanged(propertyName);
		action();
	}

	protected void UnconditionalSetAndRun<T>(ref T field, T value, Action<T> action, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
	{
		OnPropertyChanging(propertyName);
		field = value;
		OnPropertyChanged(propertyName);
		action(value);
	}

	protected Task ExecuteTaskAsync(Func<Task> task, [CanBeNull] string name = null, bool withReport = false)
	{
		// Passes this object as the context, so a logged run is labelled with its ToString.
		return AsyncTaskRunner.RunAsync(task, name, this, withReport);
	}

	protected Task ExecuteTaskAsync<T>([NotNull] Func<T, Task> task, T parameter, [CanBeNull] string name = null, bool withReport = false)
	{
		return AsyncTaskRunner.RunAsync(task, parameter, name, this, withReport);
	}
}
