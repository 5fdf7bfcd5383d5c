using System;
using System.Collections.Generic;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.DataStructures;

namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items
{
    /// <summary>
    /// One component drawn in a board view: its designator and name, whether and how it is shown (colour,
    /// hatching, geometry source, reference marker), its placement matrix, and its designator text, which it
    /// holds as the child element named <see cref="DesignatorKey"/>.
    /// </summary>
    public class BoardComponentElementItem : IElementItem, IElementItemCollection
    {
        public const string DesignatorKey = "Designator";

        private readonly ElementItemCollection elements;
        private readonly string displayDesignator;
        private IElementItemCollection parent;

        public BoardComponentElementItem(string name, string componentName, string designator, string displayDesignator = null)
        {
            Name = name;
            ComponentName = componentName;
            Designator = designator;
            this.displayDesignator = displayDesignator;
            IsShow = true;
            Matrix = Matrix.Identity;

            elements = new ElementItemCollection(this);
            elements.ChildAdded += (collection, child) => ChildAdded?.Invoke(this, child);
            elements.ChildRemoved += (collection, child) => ChildRemoved?.Invoke(this, child);
            elements.AddChild(new DesignatorElementItem(DesignatorKey));
        }

        public event Action<IElementItem> ParentChanged;
        public event Action<IElementItemCollection, IElementItem> ChildAdded;
        public event Action<IElementItemCollection, IElementItem> ChildRemoved;

        public string Name { get; }

        public string Description => DisplayDesignator;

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

        public string Designator { get; }

        /// <summary>
        /// The designator as shown; without a stored one it is derived from the designator.
        /// </summary>
        public string DisplayDesignator => displayDesignator ?? DesignatorText.GetDisplayDesignator(Designator);

        public string ComponentName { get; }

        public bool IsShow { get; set; }
        public Color Color { get; set; }
        public FillStyle HatchingPattern { get; set; }
        public ComponentGeometrySource GeometrySource { get; set; }
        public ReferenceMarkerDisplayMode ReferenceMarkerDisplayMode { get; set; }
        public Matrix Matrix { get; set; }

        /// <summary>
        /// The component's parameter label (insertion 0 of its display settings): whether it is shown, the
        /// parameter it shows, where it sits and its colour.
        /// </summary>
        public bool ParameterVisible { get; set; }
        public string ParameterName { get; set; }
        public DesignatorLocation ParameterLocation { get; set; }
        public Color ParameterColor { get; set; }

        /// <summary>
        /// The board component of this element's designator in the board data of the view holding it;
        /// null when the view has no board data or the board has no such component.
        /// </summary>
        public DrawingComponent FindDrawingComponent()
        {
            var components = (Parent as IAssemblyView)?.BoardData?.Assembly?.DesignatedComponents;
            return components != null && components.TryGetValue(Designator, out var component) ? component : null;
        }

        public DesignatorElementItem DesignatorElementItem => (DesignatorElementItem)elements[DesignatorKey];

        public IEnumerable<IElementItem> Children => elements.Children;

        public int ChildrenCount => elements.ChildrenCount;

        public IElementItem this[string key] => elements[key];

        public void AddChild(IElementItem item) => elements.AddChild(item);

        public void RemoveChild(IElementItem item) => elements.RemoveChild(item);

        public bool ContainsChild(IElementItem item) => elements.ContainsChild(item);

        public void ClearChildren() => elements.ClearChildren();

        public IInternalData GetInternalData()
        {
            return new InternalData
            {
                IsShow = IsShow,
                Color = Color,
                HatchingPattern = HatchingPattern,
                GeometrySource = GeometrySource,
                ReferenceMarkerDisplayMode = ReferenceMarkerDisplayMode,
                Matrix = Matrix,
                ParameterVisible = ParameterVisible,
                ParameterName = ParameterName,
                ParameterLocation = ParameterLocation,
                ParameterColor = ParameterColor,
                Designator = DesignatorElementItem.GetInternalData(),
            };
        }

        public void SetInternalData(IInternalData internalData)
        {
            if (internalData is InternalData data)
            {
                IsShow = data.IsShow;
                Color = data.Color;
                HatchingPattern = data.HatchingPattern;
                GeometrySource = data.GeometrySource;
                ReferenceMarkerDisplayMode = data.ReferenceMarkerDisplayMode;
                Matrix = data.Matrix;
                ParameterVisible = data.ParameterVisible;
                ParameterName = data.ParameterName;
                ParameterLocation = data.ParameterLocation;
                ParameterColor = data.ParameterColor;
                DesignatorElementItem.SetInternalData(data.Designator);
            }
        }

        public void Dispose()
        {
            foreach (var child in new List<IElementItem>(elements.Children))
            {
                child.Dispose();
            }

            elements.Dispose();
            Parent = null;
            ParentChanged = null;
        }

        /// <summary>
        /// The settings of a board component element and its designator, without names and owner.
        /// </summary>
        public class InternalData : IInternalData
        {
            public bool IsShow { get; set; }
            public Color Color { get; set; }
            public FillStyle HatchingPattern { get; set; }
            public ComponentGeometrySource GeometrySource { get; set; }
            public ReferenceMarkerDisplayMode ReferenceMarkerDisplayMode { get; set; }
            public Matrix Matrix { get; set; }
            public bool ParameterVisible { get; set; }
            public string ParameterName { get; set; }
            public DesignatorLocation ParameterLocation { get; set; }
            public Color ParameterColor { get; set; }
            public IInternalData Designator { get; set; }
        }
    }
}
