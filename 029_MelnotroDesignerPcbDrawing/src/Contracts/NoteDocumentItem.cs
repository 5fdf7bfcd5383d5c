using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// A note: a title and numbered lines (Elements) laid out from Location within Width, with the
    /// spacing between lines and between number and text, and the lines' font and colour (or the
    /// document font).
    /// </summary>
    public class NoteDocumentItem : ElementCollectionDocumentItem
    {
        private double width;
        private double verticalSpacing;
        private double horizontalSpacing;
        private Color elementTextColor = Colors.Black;
        private bool useDocumentFontForElements;
        private FontStyle elementFont = new FontStyle("Arial", 14);
        private NoteElementItem selectedElement;
        private bool selected;

        public NoteDocumentItem(DrawingDocument document) : base(document)
        {
        }

        public NoteDocumentItem(int id) : base(id)
        {
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.Note;

        private ObservableCollection<NoteElementItem> elements = new ObservableCollection<NoteElementItem>();

        /// <summary>
        /// The note's lines; the properties panel lists them and replaces the whole collection as one undoable change.
        /// </summary>
        public ObservableCollection<NoteElementItem> Elements
        {
            get => elements;
            set
            {
                if (elements == value) return;
                elements = value;
                OnPropertyChanged();
            }
        }

        public double Width
        {
            get => width;
            set
            {
                if (width == value) return;
                width = value;
                OnPropertyChanged();
            }
        }

        public double VerticalSpacing
        {
            get => verticalSpacing;
            set
            {
                if (verticalSpacing == value) return;
                verticalSpacing = value;
                OnPropertyChanged();
            }
        }

        public double HorizontalSpacing
        {
            get => horizontalSpacing;
            set
            {
                if (horizontalSpacing == value) return;
                horizontalSpacing = value;
                OnPropertyChanged();
            }
        }

        public Color ElementTextColor
        {
            get => elementTextColor;
            set
            {
                if (elementTextColor == value) return;
                elementTextColor = value;
                OnPropertyChanged();
            }
        }

        public bool UseDocumentFontForElements
        {
            get => useDocumentFontForElements;
            set
            {
                if (useDocumentFontForElements == value) return;
                useDocumentFontForElements = value;
                OnPropertyChanged();
            }
        }

        public FontStyle ElementFont
        {
            get => elementFont;
            set
            {
                if (elementFont == value) return;
                elementFont = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Whether the item is being edited, so its selected line is highlighted (not stored).
        /// </summary>
        public bool Selected
        {
            get => selected;
            set
            {
                if (selected == value) return;
                selected = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The line the properties panel works on (not stored).
        /// </summary>
        public NoteElementItem SelectedElement
        {
            get => selectedElement;
            set
            {
                if (selectedElement == value) return;
                selectedElement = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The lines are cloned in order (each with a new Id); the title keeps its settings.
        /// </summary>
        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            var note = new NoteDocumentItem(document)
            {
                Location = Location,
                Width = Width,
                VerticalSpacing = VerticalSpacing,
                HorizontalSpacing = HorizontalSpacing,
                ElementTextColor = ElementTextColor,
                UseDocumentFontForElements = UseDocumentFontForElements,
                ElementFont = ElementFont?.Clone(),
            };
            foreach (var element in Elements) note.Elements.Add(element.Clone());
            note.SetInternalData(GetInternalData());
            return note;
        }
    }
}
