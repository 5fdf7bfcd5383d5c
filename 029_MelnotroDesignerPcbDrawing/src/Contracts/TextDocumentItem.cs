/*
 * Holds a text block inside a rectangle: the text, its font or the option to use the document
 * font, colour, fill, alignment and clipping. Every setter skips equal values and raises a change
 * notification otherwise. Cloning copies all of these settings into a new item on the given
 * document, cloning the font and the fill style. CheckTextChange lets callers force a Text
 * notification, without changing the text, when the text contains an equals sign.
 */
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class TextDocumentItem : RectangularDrawingDocumentItem
    {
        public TextDocumentItem(DrawingDocument document)
            : base(document)
        { }

        public TextDocumentItem(int id)
            : base(id)
        { }

        private string text;
        public string Text
        {
            get => text;
            set
            {
                if (text == value)
                {
                    return;
                }

                text = value;
                OnPropertyChanged(nameof(Text));
            }
        }

        /// <summary>
        /// The font is stored separately from UseDocumentFont, so it keeps its value while that
        /// flag is set.
        /// </summary>
        private FontStyle font;
        public FontStyle Font
        {
            get => font;
            set
            {
                if (font == value)
                {
                    return;
                }

                font = value;
                OnPropertyChanged(nameof(Font));
            }
        }

        public const string UseDocumentFontPropertyName = nameof(UseDocumentFont);
        private bool useDocumentFont;
        public bool UseDocumentFont
        {
            get => useDocumentFont;
            set
            {
                if (useDocumentFont == value) { return; }
                useDocumentFont = value;
                OnPropertyChanged(UseDocumentFontPropertyName);
            }
        }

        private FillStyle fillStyle;
        public FillStyle FillStyle
        {
            get => fillStyle;
            set
            {
                if (fillStyle == value)
                {
                    return;
                }

                fillStyle = value;
                OnPropertyChanged(nameof(FillStyle));
            }
        }

        public const string ColorPropertyName = nameof(Color);
        /// <summary>
        /// Defaults to black, so a new item has a visible colour before one is assigned.
        /// </summary>
        private Color color = Colors.Black;
        public Color Color
        {
            get => color;
            set
            {
                if (color == value)
                {
                    return;
                }

                color = value;
                OnPropertyChanged(ColorPropertyName);
            }
        }

        private HorizontalAlignment horizontalAlignment;
        public HorizontalAlignment HorizontalAlignment
        {
            get => horizontalAlignment;
            set
            {
                if (horizontalAlignment == value)
                {
                    return;
                }
                horizontalAlignment = value;
                OnPropertyChanged(nameof(HorizontalAlignment));
            }
        }

        private VerticalAlignment verticalAlignment;
        public VerticalAlignment VerticalAlignment
        {
            get => verticalAlignment;
            set
            {
                if (verticalAlignment == value)
                {
                    return;
                }
                verticalAlignment = value;
                OnPropertyChanged(nameof(VerticalAlignment));
            }
        }

        /// <summary>
        /// This is the backing field for ClipToBounds, and the constant below holds that property's
        /// name for notifications.
        /// </summary>
        private bool clipByBounds;
        public const string ClipToBoundsPropertyName = nameof(ClipToBounds);
        public bool ClipToBounds
        {
            get => clipByBounds;
            set
            {
                if (clipByBounds == value)
                {
                    return;
                }

                clipByBounds = value;
                OnPropertyChanged(ClipToBoundsPropertyName);
            }
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.Text;

        /// <summary>
        /// Font is always cloned, while a null fill style stays null through the ?. operator.
        /// </summary>
        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            // UseDocumentFont is included in this copy, so the clone keeps the document-font
            // setting.
            return new TextDocumentItem(document)
            {
                Rect = Rect,
                Text = Text,
                Color = Color,
                Font = Font.Clone(),
                UseDocumentFont = UseDocumentFont,
                HorizontalAlignment = HorizontalAlignment,
                VerticalAlignment = VerticalAlignment,
                Rotation = Rotation,
                ClipToBounds = ClipToBounds,
                FillStyle = this.FillStyle?.Clone()
            };
        }

        /// <summary>
        /// Raises a Text notification without changing the value, and only when the text is
        /// non-null and contains "="; any other text raises nothing.
        /// </summary>
        public void CheckTextChange()
        {
            if (this.text != null && this.text.Contains("="))
            {
                this.OnPropertyChanged(nameof(Text));
            }
        }
    }
}
