/*
 * Models one merge row that pairs a new and an old layer, each held in a ComboboxItem, together
 * with an action and a create flag. Create, NewComboboxItem, OldComboboxItem and Action raise
 * PropertyChanged only when their value actually changes. LayerType is taken from whichever
 * combobox item was assigned last with a non-null layer. Browsable(false) hides the raw layers and
 * the action from property grids.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using Melnotro.Designer.LayerStackManager.Implementation.UI.Editor;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;

namespace Melnotro.Designer.LayerStackManager.Implementation.Data
{
    internal class MergeLayers : INotifyPropertyChanged
    {
        /// <summary>
        /// Nullable, so the first assignment of false still differs from null and raises the event.
        /// The getter reports null as false.
        /// </summary>
        private bool? create;
        private MergeAction action = MergeAction.None;
        private LayerType layerType;
        private ComboboxItem newComboboxItem;
        private ComboboxItem oldComboboxItem;

        /// <summary>
        /// Both items start out wrapping null, so the Layer getters have an item to read before
        /// anything is assigned.
        /// </summary>
        public MergeLayers()
        {
            this.newComboboxItem = new ComboboxItem(null);
            this.oldComboboxItem = new ComboboxItem(null);
        }

        public bool Create
        {
            get { return create == true; }

            set
            {
                if (create == value) return;

                create = value;
                this.RaisePropertyChanged(() => this.Create);
            }
        }

        public LayerType LayerType
        {
            get { return layerType; }

            private set
            {
                // Writes of None are ignored and keep the previous type.
                if (value != LayerType.None)
                {
                    layerType = value;
                }
            }
        }

        [Browsable(false)]
        public Layer NewLayer
        {
            get { return this.NewComboboxItem.Layer; }
        }

        [Browsable(false)]
        public Layer OldLayer
        {
            get { return this.OldComboboxItem.Layer; }
        }

        public ComboboxItem NewComboboxItem
        {
            get { return this.newComboboxItem; }
            set
            {
                if (this.newComboboxItem == value) return;

                this.newComboboxItem = value;

                // The value must not be null, because its Layer is read here. An item whose layer
                // is null leaves LayerType unchanged.
                if (this.newComboboxItem.Layer != null)
                {
                    this.layerType = this.newComboboxItem.Layer.LayerType;
                }

                this.RaisePropertyChanged(() => this.NewComboboxItem);
            }
        }

        public ComboboxItem OldComboboxItem
        {
            get { return this.oldComboboxItem; }
            set
            {
                if (this.oldComboboxItem == value) return;

                this.oldComboboxItem = value;

                if (this.oldComboboxItem.Layer != null)
                {
                    this.layerType = this.oldComboboxItem.Layer.LayerType;
                }

                this.RaisePropertyChanged(() => this.OldComboboxItem);
            }
        }

        /// <summary>
        /// This is false whenever no old layer is chosen.
        /// </summary>
        public bool UsedByBoardPrimitivesEffective
        {
            get { return this.OldLayer != null && this.OldLayer.UsedByBoardPrimitives; }
        }

        [Browsable(false)]
        public MergeAction Action
        {
            get { return this.action; }
            set
            {
                if (this.action == value) return;

                this.action = value;
                this.RaisePropertyChanged(() => this.Action);
            }
        }

        /// <summary>
        /// Takes the property name from the lambda body. The cast means only a direct member access
        /// such as () =&gt; this.Action works.
        /// </summary>
        private void RaisePropertyChanged<T>(Expression<System.Func<T>> raiser)
        {
            // The handler is copied first so that it cannot become null between the check and the
            // call.
            var eventhandler = PropertyChanged;
            if (eventhandler == null) return;
            var body = (MemberExpression)raiser.Body;
            string propName = body.Member.Name;
            eventhandler(this, new PropertyChangedEventArgs(propName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
