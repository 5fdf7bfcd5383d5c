/*
 * Presents one drill-table column in the properties UI for data binding. Name and order are read
 * from the view model's table model, and visibility from the view model's VisibilityColumns list.
 * The Name and IsVisible setters and ChangeOrder each run a command through the commands service
 * and then raise PropertyChanged for the affected property. Order is exposed as a new
 * OrderPresenter whose text shows the nullable order, and the next order value comes from the view
 * model. Two presenters compare equal when they wrap equal columns.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Input;
    using ICommand = System.Windows.Input.ICommand;
    using Melnotro.Designer.PcbDrawing.Contracts;
    using Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.DrillTable;
    using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;

    // ReSharper disable ExplicitCallerInfoArgument
    public class DrillTableColumnPresenter : INotifyPropertyChanged
    {
        private readonly BoardDrillTablePropertiesViewModel viewModel;

        private readonly ICommandsService commandsService;

        private readonly DrillTableColumn drillTableColumn;

        public DrillTableColumnPresenter(
            DrillTableColumn drillTableColumn,
            BoardDrillTablePropertiesViewModel viewModel,
            ICommandsService commandsService)
        {
            this.viewModel = viewModel;
            this.commandsService = commandsService;
            this.drillTableColumn = drillTableColumn;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public DrillTableColumn DrillTableColumn => this.drillTableColumn;

        public string Name
        {
            get
            {
                return this.viewModel.Model.GetColumnName(this.drillTableColumn);
            }
            set
            {
                this.commandsService.Execute(new SetDrillTableColumnNameCommand(this.viewModel.Model, this.drillTableColumn, value));
                // The event is raised after Execute so bindings reread the name from the model. It
                // fires even when the command left the name unchanged.
                OnPropertyChanged(nameof(this.Name));
            }
        }

        public bool IsVisible
        {
            get
            {
                // Visibility is read from the view model's VisibilityColumns, not from the table
                // model the command writes to. The getter returns the new value only once that
                // list reflects the change.
                return this.viewModel.VisibilityColumns.Contains(this.drillTableColumn);
            }
            set
            {
                this.commandsService.Execute(new SetDrillTableColumnVisibilityCommand(this.viewModel.Model, this.drillTableColumn, value));
                OnPropertyChanged(nameof(this.IsVisible));
            }
        }

        public OrderPresenter Order
        {
            get
            {
                // A new OrderPresenter is created on every read, so bindings receive a new object
                // after each PropertyChanged for Order.
                return new OrderPresenter(this.viewModel.Model.IsOrder(this.drillTableColumn));
            }
        }

        private ICommand changeOrderCommand;

        /// <summary>
        /// The command is created once on first access, and its parameter is ignored.
        /// </summary>
        public ICommand ChangeOrderCommand => this.changeOrderCommand ?? (this.changeOrderCommand = new Controls.Wpf.RelayCommand<object>(o => ChangeOrder()));

        private void ChangeOrder()
        {
            // The view model chooses the next of the three states for this column; the presenter
            // only applies it through a command.
            var nextOrder = this.viewModel.NextOrderByDrillTableColumn(this.drillTableColumn);
            this.commandsService.Execute(new SetDrillTableColumnOrderCommand(this.viewModel.Model, this.drillTableColumn, nextOrder));
            OnPropertyChanged(nameof(this.Order));
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With CallerMemberName, a call without an argument reports the caller's member name.
            // Each caller here passes nameof explicitly.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override bool Equals(object obj)
        {
            var other = obj as DrillTableColumnPresenter;
            if (other == null)
            {
                return false;
            }
            // Equality and hash depend only on the wrapped column. Presenters for the same column
            // built from different view models therefore count as equal, for example in Contains
            // on a collection.
            return this.DrillTableColumn.Equals(other.DrillTableColumn);
        }

        public override int GetHashCode()
        {
            return this.DrillTableColumn.GetHashCode();
        }
    }

    /// <summary>
    /// Immutable wrapper around a column's nullable order whose ToString gives the text shown for
    /// it.
    /// </summary>
    public class OrderPresenter
    {
        public OrderPresenter(bool? order)
        {
            this.Order = order;
        }

        public bool? Order { get; }

        public override string ToString()
        {
            // Display text: null gives "-", true gives "˅" and false gives "^".
            if (this.Order == null)
            {
                return "-";
            }
            if ((bool)this.Order)
            {
                return "˅";
            }
            return "^";
        }
    }
}
