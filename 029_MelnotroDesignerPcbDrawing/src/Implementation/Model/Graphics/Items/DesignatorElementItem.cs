/*
 * Holds the designator text settings of one board component element and reports each change to
 * listeners. Every setting lives in a private field that is written only through Set, which raises
 * PropertyChanged with the property's name when the value differs. The constructor and
 * SetInternalData both go through Apply, so a bulk change raises one event for each setting that
 * actually changed. GetInternalData and Apply pass the font through Clone instead of handing over
 * the reference. Description and BoardAssemblyView walk up through Parent, so they give
 * component-based results only once a BoardComponentElementItem holds the item.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.DataStructures;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items
{
    /// <summary>
    /// The designator text of a board component element: whether it is shown, its font and colour, where it
    /// sits on the component and how it is turned, and the manual scale, rotation and offset the user gave it.
    /// Its settings can be taken and applied as <see cref="InternalData"/>.
    /// </summary>
    public class DesignatorElementItem : IElementItem, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields; change them only through the properties so that PropertyChanged stays in
        /// step with the stored values.
        /// </summary>
        private IElementItemCollection parent;
        private Color textColor;
        private FontStyle fontStyle;
        private DesignatorLocation location;
        private bool isShow;
        private TextOrientation textOrientation;
        private Vector manualScale;
        private double manualRotation;
        private Vector manualOffset;

        public DesignatorElementItem(string name)
        {
            Name = name;
            // Defaults go through Apply and the setters. Location, TextOrientation, ManualRotation
            // and ManualOffset keep their type defaults, such as a zero offset. ManualScale starts
            // at (1, 1) rather than at a zero scale.
            Apply(new InternalData
            {
                IsShow = true,
                FontStyle = new FontStyle("Arial", 14),
                TextColor = Colors.Black,
                ManualScale = new Vector(1, 1),
            });
        }

        public event Action<IElementItem> ParentChanged;

        public string Name { get; }

        /// <summary>
        /// Falls back to the element's own Name when the parent is not a board component element,
        /// for example before the element is added to one.
        /// </summary>
        public string Description => ParentBoardComponentElementItem?.DisplayDesignator ?? Name;

        public IElementItemCollection Parent
        {
            get => parent;
            set
            {
                // Assigning the same collection again raises no ParentChanged.
                if (parent == value)
                {
                    return;
                }

                parent = value;
                ParentChanged?.Invoke(this);
            }
        }

        /// <summary>
        /// The board component whose designator this is.
        /// </summary>
        public BoardComponentElementItem ParentBoardComponentElementItem => Parent as BoardComponentElementItem;

        /// <summary>
        /// The assembly view the designator's component is drawn in (the component's owner).
        /// </summary>
        public IAssemblyView BoardAssemblyView => ParentBoardComponentElementItem?.Parent as IAssemblyView;

        public Color TextColor { get => textColor; set => Set(ref textColor, value); }
        public FontStyle FontStyle { get => fontStyle; set => Set(ref fontStyle, value); }
        public DesignatorLocation Location { get => location; set => Set(ref location, value); }
        public bool IsShow { get => isShow; set => Set(ref isShow, value); }
        public TextOrientation TextOrientation { get => textOrientation; set => Set(ref textOrientation, value); }
        public Vector ManualScale { get => manualScale; set => Set(ref manualScale, value); }
        public double ManualRotation { get => manualRotation; set => Set(ref manualRotation, value); }
        public Vector ManualOffset { get => manualOffset; set => Set(ref manualOffset, value); }

        /// <summary>
        /// Raised when a designator setting changes (the component properties panel follows it).
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// object.Equals handles null on either side and compares boxed values, so setting
        /// TextColor to the colour it already has raises nothing. The compiler fills propertyName
        /// with the calling property's name.
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value))
            {
                return;
            }

            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public IInternalData GetInternalData()
        {
            return new InternalData
            {
                TextColor = TextColor,
                FontStyle = FontStyle?.Clone(),
                Location = Location,
                IsShow = IsShow,
                TextOrientation = TextOrientation,
                ManualScale = ManualScale,
                ManualRotation = ManualRotation,
                ManualOffset = ManualOffset,
            };
        }

        /// <summary>
        /// Data of another type, or null, is ignored and leaves every setting as it was.
        /// </summary>
        public void SetInternalData(IInternalData internalData)
        {
            if (internalData is InternalData data)
            {
                Apply(data);
            }
        }

        /// <summary>
        /// Each assignment runs its setter, so listeners get one event for each changed setting, in
        /// this order.
        /// </summary>
        private void Apply(InternalData data)
        {
            TextColor = data.TextColor;
            FontStyle = data.FontStyle?.Clone();
            Location = data.Location;
            IsShow = data.IsShow;
            TextOrientation = data.TextOrientation;
            ManualScale = data.ManualScale;
            ManualRotation = data.ManualRotation;
            ManualOffset = data.ManualOffset;
        }

        public void Dispose()
        {
            // Parent is cleared first so that ParentChanged handlers see the item leave before all
            // handlers are dropped.
            Parent = null;
            ParentChanged = null;
            PropertyChanged = null;
        }

        /// <summary>
        /// The settings of a designator, without its name and owner.
        /// </summary>
        public class InternalData : IInternalData
        {
            public Color TextColor { get; set; }
            public FontStyle FontStyle { get; set; }
            public DesignatorLocation Location { get; set; }
            public bool IsShow { get; set; }
            public TextOrientation TextOrientation { get; set; }
            public Vector ManualScale { get; set; }
            public double ManualRotation { get; set; }
            public Vector ManualOffset { get; set; }
        }
    }
}
