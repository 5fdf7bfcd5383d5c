/*
 * Presenter for one grid column in a property editor, adding alignment, width, column name and
 * sort state to the base item. Toggle commands cycle alignment and sort order, and each setter
 * also raises change events for the computed Show* flags so bound indicators refresh. WidthValue
 * converts between user text in the provider's current measurement system and the numeric Width,
 * showing "Auto" for widths that are not positive. WidthValue needs a non-null units provider.
 */
using System;
using System.Windows.Input;
using ICommand = System.Windows.Input.ICommand;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class GridColumnItemPresenter : CollectionItemPresenterBase
    {
        /// <summary>
        /// Shown for widths that are not positive, and accepted in any letter case to reset Width
        /// to 0.
        /// </summary>
        private const string Auto = "Auto";
        private HorizontalAlignment halign;
        private ICommand changeHAlignCommand;
        private VerticalAlignment valign;
        private ICommand changeVAlignCommand;
        private double width;
        private string columnName;
        private bool? sortOrder;
        private int sortIndex;
        private ICommand changeOrderCommand;

        public GridColumnItemPresenter( int id, IMeasurementUnitConversionsProvider unitsConversionsProvider )
            : base( id, unitsConversionsProvider )
        {
        }

        public GridColumnItemPresenter( int id, int columnTypeIndex, IMeasurementUnitConversionsProvider unitsConversionsProvider )
            : base( id, unitsConversionsProvider )
        {
            // Only this constructor sets ColumnTypeIndex; the other leaves it at 0.
            this.ColumnTypeIndex = columnTypeIndex;
        }

        public int ColumnTypeIndex { get; }

        /// <summary>
        /// These flags are computed and have no backing field, so the HAlign setter must raise
        /// their change events. Any alignment other than these three leaves all three false.
        /// </summary>
        public bool ShowHAlignLeft => HAlign == HorizontalAlignment.Left;
        public bool ShowHAlignCenter => HAlign == HorizontalAlignment.Center;
        public bool ShowHAlignRight => HAlign == HorizontalAlignment.Right;

        public HorizontalAlignment HAlign
        {
            get => halign;
            set
            {
                halign = value;
                OnModelPropertyChanged();
                OnPropertyChanged();
                OnPropertyChanged( nameof( ShowHAlignLeft ) );
                OnPropertyChanged( nameof( ShowHAlignCenter ) );
                OnPropertyChanged( nameof( ShowHAlignRight ) );
            }
        }

        public ICommand ChangeHAlignCommand
        {
            get
            {
                // The command is created on first access and then cached. Each execution replaces
                // HAlign with the value returned by Next().
                return changeHAlignCommand ?? ( changeHAlignCommand = new RelayCommand<object>( _ =>
                {
                    this.HAlign = this.HAlign.Next();
                } ) );
            }
        }

        /// <summary>
        /// These flags are computed, so VAlign raises their change events. Any other alignment
        /// leaves all three false.
        /// </summary>
        public bool ShowVAlignTop => VAlign == VerticalAlignment.Top;
        public bool ShowVAlignCenter => VAlign == VerticalAlignment.Center;
        public bool ShowVAlignBottom => VAlign == VerticalAlignment.Bottom;

        public VerticalAlignment VAlign
        {
            get => valign;
            set
            {
                valign = value;
                OnModelPropertyChanged();
                OnPropertyChanged();
                OnPropertyChanged( nameof( ShowVAlignTop ) );
                OnPropertyChanged( nameof( ShowVAlignCenter ) );
                OnPropertyChanged( nameof( ShowVAlignBottom ) );
            }
        }

        public ICommand ChangeVAlignCommand
        {
            get
            {
                return changeVAlignCommand ?? ( changeVAlignCommand = new RelayCommand<object>( _ =>
                {
                    this.VAlign = this.VAlign.Next();
                } ) );
            }
        }

        public double Width
        {
            get => width;
            set
            {
                width = value;
                OnModelPropertyChanged();
                OnPropertyChanged();
            }
        }

        public string ColumnName
        {
            get => columnName;
            set
            {
                columnName = value;
                OnModelPropertyChanged();
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Bindable value represents what column shows in UI grid editor.
        /// </summary>
        public string WidthValue
        {
            get
            {
                var width = this.width;
                // Positive widths are formatted without a unit suffix, and so is NaN, because the
                // comparison is false for it. A width of 0 or -5 gives "Auto".
                return !( width <= 0 ) ? MeasurementUtils.ToLengthString( width, this.UnitsConversionsProvider.CurrentMeasurementSystem, showUnits: false ) : Auto;
            }

            set
            {
                // fval stays 0 for null or "Auto", so the column later reads back as "Auto".
                double fval = 0;
                if ( value is not null && !Auto.Equals( value, StringComparison.OrdinalIgnoreCase ) )
                {
                    // The parse result is ignored, so Width receives whatever fval holds after the
                    // call.
                    this.UnitsConversionsProvider.TryParseLength( value, this.UnitsConversionsProvider.CurrentMeasurementSystem, out fval );
                }

                this.Width = fval;
            }
        }

        /// <summary>
        /// false means ascending, true means descending, and null means unsorted.
        /// </summary>
        public bool ShowOrderAsc => this.SortOrder == false;
        public bool ShowOrderDesc => this.SortOrder == true;
        public bool ShowOrderNone => this.SortOrder is null;

        /// <summary>
        /// Sorting direction order
        /// </summary>
        public bool? SortOrder
        {
            get => sortOrder;
            set
            {
                sortOrder = value;
                OnModelPropertyChanged();
                OnPropertyChanged();
                OnPropertyChanged( nameof( ShowOrderAsc ) );
                OnPropertyChanged( nameof( ShowOrderDesc ) );
                OnPropertyChanged( nameof( ShowOrderNone ) );
            }
        }

        public int SortIndex
        {
            get => sortIndex;
            set
            {
                // Unlike the other setters, this one returns early when the value is unchanged, so
                // assigning the same index raises no events.
                if ( sortIndex == value ) return;
                sortIndex = value;
                OnModelPropertyChanged();
                OnPropertyChanged();
            }
        }

        public ICommand ChangeOrderCommand
        {
            get
            {
                return changeOrderCommand ?? ( changeOrderCommand = new RelayCommand<object>( o =>
                {
                    // This reads the field, not the property, and assigns the next value through
                    // the property so every flag notification fires.
                    this.SortOrder = NextSortOrderValue( sortOrder );
                } ) );
            }
        }

        /// <summary>
        /// This cycles none, then ascending, then descending, then back to none. For example, null
        /// gives false, false gives true, and true gives null.
        /// </summary>
        public bool? NextSortOrderValue( bool? value )
        {
            if ( value is null ) return false;
            if ( value is true ) return null;
            return true;
        }
    }
}
