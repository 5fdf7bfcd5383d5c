using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Melnotro.Infrastructure.Data
{
    /// <summary>
    /// Base for objects that report property changes through INotifyPropertyChanging and
    /// INotifyPropertyChanged. Either kind of event can be frozen by its flag; a frozen event is
    /// not raised at all.
    /// </summary>
    [Serializable]
    public abstract class ObservableObject : INotifyPropertyChanged, INotifyPropertyChanging
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// While true, PropertyChanging is not raised.
        /// </summary>
        public bool FreezePropertyChangingEvents { get; set; }

        /// <summary>
        /// While true, PropertyChanged is not raised.
        /// </summary>
        public bool FreezePropertyChangedEvents { get; set; }

        protected virtual void OnPropertyChanging([CallerMemberName] string propertyName = null)
        {
            if (FreezePropertyChangingEvents)
                return;

            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (FreezePropertyChangedEvents)
                return;

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Stores the value and raises PropertyChanging before and PropertyChanged after the
        /// write; an equal value changes nothing and returns false.
        /// </summary>
        protected bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;

            OnPropertyChanging(propertyName);
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Same as Set; when the value changed, <paramref name="changedAction"/> runs after
        /// PropertyChanged.
        /// </summary>
        protected bool SetAndNotify<T>(ref T field, T value, [CallerMemberName] string propertyName = null, Action changedAction = null)
        {
            if (!Set(ref field, value, propertyName))
                return false;

            changedAction?.Invoke();
            return true;
        }
    }
}
