/*
 * Holds one text element of a document item and lets its settings be taken and applied as a
 * LinkedTextInternalData snapshot. The constructor and SetInternalData both fill the properties
 * through Apply, so a new element starts from GetLinkedTextDefaultData. Only Title raises
 * PropertyChanged; the other settings are plain properties, and nothing here reports their
 * changes. A private counter backs every CounterLogic that GetCounterLogic hands out, so all of
 * them share one count for this element.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.DataStructures;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items
{
    /// <summary>
    /// A text element of a document item (its title, a label): the text, whether it is shown, its
    /// font (or the document font) and colour, its alignment, and an offset when the user placed it
    /// by hand. Its settings can be taken and applied as LinkedTextInternalData.
    /// </summary>
    public class LinkedTextElementItem : IElementItem, ICounterLogicProvider, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Created once with the element and never replaced, so CounterLogic objects taken at
        /// different times work on the same counter.
        /// </summary>
        private readonly Counter counter = new Counter();
        private IElementItemCollection parent;

        public LinkedTextElementItem(string name)
        {
            Name = name;
            // GetLinkedTextDefaultData builds a new object on each call and Apply passes its font
            // through Clone, so new elements start from equal settings without sharing one default
            // instance.
            Apply(LinkedTextInternalData.GetLinkedTextDefaultData());
        }

        public event Action<IElementItem> ParentChanged;

        public string Name { get; }

        /// <summary>
        /// The text itself serves as the description; it is empty for a new element.
        /// </summary>
        public string Description => Title;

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

        private string title;

        /// <summary>
        /// Raised when the text changes (the bookmarks panel follows a view's title).
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public string Title
        {
            get => title;
            set
            {
                // String == compares by value, so assigning the same text again raises nothing,
                // for example when a snapshot with an unchanged title is applied.
                if (title == value)
                {
                    return;
                }

                title = value;
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(Title)));
            }
        }

        /// <summary>
        /// These settings raise no PropertyChanged, so a panel that follows the element sees only
        /// Title changes.
        /// </summary>
        public bool IsShow { get; set; }
        public bool UseDocumentFont { get; set; }
        public FontStyle FontStyle { get; set; }
        public Color TextColor { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public bool ManualPositioning { get; set; }
        public Vector ManualOffset { get; set; }
        public bool Scaled { get; set; }

        /// <summary>
        /// Changes made while a counter scope is open belong together (one edit of the text).
        /// </summary>
        public CounterLogic GetCounterLogic() => new CounterLogic(counter);

        public IInternalData GetInternalData()
        {
            // FontStyle goes through Clone so that the snapshot is not handed the element's font
            // reference; a null font stays null.
            return new LinkedTextInternalData
            {
                Title = Title,
                IsShow = IsShow,
                UseDocumentFont = UseDocumentFont,
                FontStyle = FontStyle?.Clone(),
                TextColor = TextColor,
                HorizontalAlignment = HorizontalAlignment,
                VerticalAlignment = VerticalAlignment,
                ManualPositioning = ManualPositioning,
                ManualOffset = ManualOffset,
                Scaled = Scaled,
            };
        }

        public void SetInternalData(IInternalData internalData)
        {
            // Another snapshot type, such as a designator's, or null, is ignored.
            if (internalData is LinkedTextInternalData data)
            {
                Apply(data);
            }
        }

        private void Apply(LinkedTextInternalData data)
        {
            // Title is the only setter here that can raise PropertyChanged, so applying a snapshot
            // raises at most one event.
            Title = data.Title;
            IsShow = data.IsShow;
            UseDocumentFont = data.UseDocumentFont;
            FontStyle = data.FontStyle?.Clone();
            TextColor = data.TextColor;
            HorizontalAlignment = data.HorizontalAlignment;
            VerticalAlignment = data.VerticalAlignment;
            ManualPositioning = data.ManualPositioning;
            ManualOffset = data.ManualOffset;
            Scaled = data.Scaled;
        }

        public void Dispose()
        {
            // Parent is cleared while ParentChanged handlers are still attached, so they see the
            // element leave; after that, all handlers are dropped.
            Parent = null;
            ParentChanged = null;
            PropertyChanged = null;
        }

        /// <summary>
        /// The settings of a linked text, without its name and owner.
        /// </summary>
        public class LinkedTextInternalData : IInternalData
        {
            /// <summary>
            /// A shown, empty text in black Arial 14, centred, placed automatically.
            /// </summary>
            public static LinkedTextInternalData GetLinkedTextDefaultData()
            {
                // Properties not set here keep their defaults: UseDocumentFont, ManualPositioning
                // and Scaled are false, and ManualOffset is zero.
                return new LinkedTextInternalData
                {
                    Title = string.Empty,
                    IsShow = true,
                    FontStyle = new FontStyle("Arial", 14),
                    TextColor = Colors.Black,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                };
            }

            public string Title { get; set; }
            public bool IsShow { get; set; }
            public bool UseDocumentFont { get; set; }
            public FontStyle FontStyle { get; set; }
            public Color TextColor { get; set; }
            public HorizontalAlignment HorizontalAlignment { get; set; }
            public VerticalAlignment VerticalAlignment { get; set; }
            public bool ManualPositioning { get; set; }
            public Vector ManualOffset { get; set; }
            public bool Scaled { get; set; }
        }
    }
}
