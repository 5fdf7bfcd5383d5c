using System;
using System.ComponentModel;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.DataStructures;

namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items
{
    /// <summary>
    /// One target of a callout as an element of it: the leader from the callout's first anchor
    /// (shifted by the callout's leader) to the target anchor at <see cref="Index"/>. It has no
    /// settings of its own, so its internal data is empty.
    /// </summary>
    public class CalloutTargetElementItem : IElementItem, INotifyPropertyChanged
    {
        private readonly CalloutDocumentItem callout;
        private IElementItemCollection parent;

        public CalloutTargetElementItem(CalloutDocumentItem callout, int index)
        {
            this.callout = callout;
            Index = index;
        }

        public event Action<IElementItem> ParentChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public int Index { get; private set; }

        public string Name => "Target" + Index;

        public string Description => Name;

        public IElementItemCollection Parent
        {
            get => parent;
            set
            {
                if (parent == value)
                {
                    return;
                }

                parent = value;
                ParentChanged?.Invoke(this);
            }
        }

        public SnapAnchor FirstAnchor => callout.TargetAnchors?.GetAnchor(0);

        public SnapAnchor Anchor => callout.TargetAnchors?.GetAnchor(Index);

        public Vector Leader => callout.Leader;

        /// <summary>
        /// Moves the element to the target at the index and tells its renderer to redraw.
        /// </summary>
        public void UpdateAll(int index)
        {
            Index = index;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
        }

        public IInternalData GetInternalData() => null;

        public void SetInternalData(IInternalData internalData)
        {
        }

        public void Dispose()
        {
            Parent = null;
            ParentChanged = null;
        }
    }
}
