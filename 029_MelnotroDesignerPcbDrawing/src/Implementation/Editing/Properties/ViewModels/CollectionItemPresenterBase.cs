/*
 * Base presenter for one item in an editable collection, holding a fixed Id, a Visible flag, a
 * Name and an optional measurement-unit provider for derived classes. Each property setter raises
 * two notifications in a fixed order: ModelPropertyChanged first, then the standard
 * PropertyChanged. Equality and hashing use only Id, so two presenters with the same Id but
 * different names or visibility count as equal.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Provide final implementation for equality comparable relying only on unique identifier
    /// </summary>
    public class CollectionItemPresenterBase : INotifyPropertyChanged, IEquatable<CollectionItemPresenterBase>
    {
        /// <summary>
        /// May be null, because the constructor defaults it to null; derived members that read it
        /// need a provider supplied at construction.
        /// </summary>
        protected readonly IMeasurementUnitConversionsProvider UnitsConversionsProvider;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// A second change event, kept apart from PropertyChanged, which each setter here raises
        /// just before PropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler ModelPropertyChanged;
        private bool visible;
        private string name;

        public int Id { get; }

        public bool Visible
        {
            get => visible;
            set
            {
                // There is no equality check, so assigning the current value still raises both
                // events.
                visible = value;
                OnModelPropertyChanged();
                OnPropertyChanged();
            }
        }

        public string Name
        {
            get => name;
            set
            {
                name = value;
                OnModelPropertyChanged();
                OnPropertyChanged();
            }
        }

        public CollectionItemPresenterBase( int id, IMeasurementUnitConversionsProvider unitsConversionsProvider = null )
        {
            this.Id = id;
            this.UnitsConversionsProvider = unitsConversionsProvider;
        }

        /// <summary>
        /// Raises the <see cref="ModelPropertyChanged"/> event
        /// </summary>
        /// <param name="propertyName">Property that has changed. If null, the caller's member name is used.</param>
        protected virtual void OnModelPropertyChanged( [CallerMemberName] string propertyName = null )
        {
            this.ModelPropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event
        /// </summary>
        /// <param name="propertyName">Property that has changed. If null, the caller's member name is used.</param>
        protected virtual void OnPropertyChanged( [CallerMemberName] string propertyName = null )
        {
            this.PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
        }

        /// <summary>
        /// Both null gives true, exactly one null gives false, and otherwise only Id decides; for
        /// example, Id 3 named "A" equals Id 3 named "B".
        /// </summary>
        public static bool operator ==( CollectionItemPresenterBase left, CollectionItemPresenterBase right )
        {
            var leftIsNull = left is null;
            var rightIsNull = right is null;
            if ( leftIsNull != rightIsNull ) return false;
            if ( leftIsNull ) return true;
            return left.Id == right.Id;
        }

        public static bool operator !=( CollectionItemPresenterBase left, CollectionItemPresenterBase right )
        {
            return !( left == right );
        }

        public override string ToString()
        {
            // Returns null while Name has not been set.
            return this.Name;
        }

        public override bool Equals( object obj )
        {
            // Any object that is not a presenter becomes null here, and since this instance is not
            // null, the operator returns false.
            return Equals( obj as CollectionItemPresenterBase );
        }

        public bool Equals( CollectionItemPresenterBase other )
        {
            return this == other;
        }

        public override int GetHashCode()
        {
            // Using Id as the hash keeps hashing consistent with Id-only equality, so equal
            // presenters land in the same hash bucket.
            return this.Id;
        }
    }
}
