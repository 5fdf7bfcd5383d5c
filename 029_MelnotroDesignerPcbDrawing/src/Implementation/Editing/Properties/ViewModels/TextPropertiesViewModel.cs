/*
 * Backs the properties panel of a text item. Most properties read from Model and send edits
 * through ExecutePropertyChangeCommand, as in the other item view models, and a Rect change
 * reported by the model is fanned out to the four coordinate properties. On top of that, the class
 * keeps purely view-side state for the text box: caret start, selection length and focus. SetFocus
 * and InsertParameter drive this state so that a chosen document parameter lands at the caret.
 * Alignment and rotation choices are offered as lists of enum values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using ICommand = System.Windows.Input.ICommand;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class TextPropertiesViewModel : PropertiesViewModelBase<TextDocumentItem>
    {
        /// <summary>
        /// These two lists are built lazily on first read and cached.
        /// </summary>
        IEnumerable<object> horizontalAlignmentItems;
        IEnumerable<object> verticalAlignmentItems;

        /// <summary>
        /// Supplies the dialog in which the user picks a document parameter; it is filled by
        /// composition, not by the constructor.
        /// </summary>
        [Import]
        private IDrawingDocumentParameterUiService drawingDocumentParameterUiService;
        [Import]
        private IGraphicResourcesService graphicResourcesService;

        /// <summary>
        /// These three fields are view-only state for the bound text box and are never written to
        /// Model.
        /// </summary>
        int textSelectionStart;
        int textSelectionLength;
        bool textIsFocused;
        ICommand insertParameterCommand;

        public TextPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        /// <summary>
        /// Focuses the text box and selects the whole text. A null Text gives a selection of length
        /// 0.
        /// </summary>
        public override void SetFocus()
        {
            TextIsFocused = true;
            TextSelectionStart = 0;
            TextSelectionLength = Text != null ? Text.Length : 0;
        }

        public IGraphicResourcesService GraphicResourcesService => graphicResourcesService;

        public int TextSelectionStart
        {
            get
            {
                return textSelectionStart;
            }

            set
            {
                if (textSelectionStart != value)
                {
                    textSelectionStart = value;
                    OnPropertyChanged(nameof(TextSelectionStart));
                }
            }
        }

        public int TextSelectionLength
        {
            get
            {
                return textSelectionLength;
            }

            set
            {
                if (textSelectionLength != value)
                {
                    textSelectionLength = value;
                    OnPropertyChanged(nameof(TextSelectionLength));
                }
            }
        }

        /// <summary>
        /// InsertParameterCommand resets this to false before InsertParameter sets it back to true,
        /// so the notification fires even if the box was already marked focused.
        /// </summary>
        public bool TextIsFocused
        {
            get
            {
                return textIsFocused;
            }
            set
            {
                if (value != textIsFocused)
                {
                    textIsFocused = value;
                    OnPropertyChanged(nameof(TextIsFocused));
                }
            }
        }

        public ICommand InsertParameterCommand
        {
            get
            {
                // The command ignores its argument and drops focus before the parameter dialog
                // opens.
                return insertParameterCommand ?? (insertParameterCommand = new RelayCommand<object>(o =>
                {
                    TextIsFocused = false;
                    InsertParameter();
                }));
            }
        }

        /// <summary>
        /// Returns true only when the user picked a parameter. On cancel, Text is untouched, but
        /// the selection has already been collapsed to the caret.
        /// </summary>
        public bool InsertParameter()
        {
            // Collapsing the selection first means the insert adds text at the caret and never
            // replaces selected text.
            TextSelectionLength = 0;
            string parameter = null;
            if (drawingDocumentParameterUiService.SelectParameter(Document, out parameter))
            {
                // A trailing space is appended to the chosen parameter name before insertion.
                var parameterWithSpace = parameter + " ";
                // The caret is saved here and used to place the caret after the insert.
                var selection = TextSelectionStart;
                // A null Text is treated as empty; Insert throws if the caret is past its end.
                Text = (Text ?? string.Empty).Insert(TextSelectionStart, parameterWithSpace);
                TextIsFocused = true;
                // The caret moves to just past the insert. For example, with Text "AB", caret 1
                // and parameter "P", Text becomes "AP B" and the caret becomes 1 + 2 = 3.
                TextSelectionStart = selection + parameterWithSpace.Length;
                return true;
            }
            return false;
        }

        public IEnumerable<object> HorizontalAlignmentItems
        {
            get
            {
                // Each list holds the enum's values boxed as objects, in Enum.GetValues order.
                return horizontalAlignmentItems ?? (horizontalAlignmentItems = Enum.GetValues(typeof(HorizontalAlignment)).Cast<object>());
            }
        }

        public IEnumerable<object> VerticalAlignmentItems
        {
            get
            {
                return verticalAlignmentItems ?? (verticalAlignmentItems = Enum.GetValues(typeof(VerticalAlignment)).Cast<object>());
            }
        }

        public double LocationX
        {
            get
            {
                return Model.LocationX;
            }
            set
            {
                // Any nonzero difference passes this Epsilon test, and NaN never does.
                if (Math.Abs(Model.LocationX - value) > double.Epsilon)
                {
                    ExecutePropertyChangeCommand(nameof(LocationX), value);
                    OnPropertyChanged(nameof(LocationX));
                }
            }
        }

        public double LocationY
        {
            get
            {
                return Model.LocationY;
            }
            set
            {
                if (Math.Abs(Model.LocationY - value) > double.Epsilon)
                {
                    ExecutePropertyChangeCommand(nameof(LocationY), value);
                    OnPropertyChanged(nameof(LocationY));
                }
            }
        }

        public double Width
        {
            get
            {
                return Model.Width;
            }
            set
            {
                if (Math.Abs(Model.Width - value) > double.Epsilon)
                {
                    ExecutePropertyChangeCommand(nameof(Width), value);
                    OnPropertyChanged(nameof(Width));
                }
            }
        }

        public double Height
        {
            get
            {
                return Model.Height;
            }
            set
            {
                if (Math.Abs(Model.Height - value) > double.Epsilon)
                {
                    ExecutePropertyChangeCommand(nameof(Height), value);
                    OnPropertyChanged(nameof(Height));
                }
            }
        }

        /// <summary>
        /// When the model reports Rect, the four coordinate properties are re-raised after base
        /// handling, in the same way as for rectangles.
        /// </summary>
        protected override void OnPropertyValuesChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyValuesChanged(e);

            if (e.PropertyName == nameof(TextDocumentItem.Rect))
            {
                OnPropertyChanged(nameof(LocationX));
                OnPropertyChanged(nameof(LocationY));
                OnPropertyChanged(nameof(Width));
                OnPropertyChanged(nameof(Height));
            }
        }

        public string Text
        {
            get
            {
                return Model.Text;
            }
            set
            {
                // Plain string inequality, so changing null to an empty string counts as an edit.
                if (Model.Text != value)
                {
                    ExecutePropertyChangeCommand(nameof(Text), value);
                    OnPropertyChanged(nameof(Text));
                }
            }
        }

        /// <summary>
        /// The rotations offered in a list (the WinForms page's); Rotation holds one of them in degrees.
        /// </summary>
        public System.Collections.Generic.IEnumerable<object> OrthogonalRotationItems => System.Linq.Enumerable.Cast<object>(Enum.GetValues(typeof(OrthogonalRotation)));

        public double Rotation
        {
            get
            {
                return Model.Rotation;
            }
            set
            {
                // The raw value is compared with the model, but the normalized value is what gets
                // sent; an input that normalizes to the current angle still issues a command.
                if (Model.Rotation != value)
                {
                    ExecutePropertyChangeCommand(nameof(Rotation), value.NormalizeAngle());
                    OnPropertyChanged(nameof(Rotation));
                }
            }
        }

        public FontStyle Font
        {
            get
            {
                return Model.Font;
            }
            set
            {
                // Font, UseDocumentFont, Color, the alignments and ClipToBounds all follow the
                // same compare, command, notify pattern.
                if (Model.Font != value)
                {
                    ExecutePropertyChangeCommand(nameof(Font), value);
                    OnPropertyChanged(nameof(Font));
                }
            }
        }

        public bool UseDocumentFont
        {
            get
            {
                return Model.UseDocumentFont;
            }
            set
            {
                if (Model.UseDocumentFont != value)
                {
                    ExecutePropertyChangeCommand(nameof(UseDocumentFont), value);
                    OnPropertyChanged(nameof(UseDocumentFont));
                }
            }
        }

        public FillStyle FillStyle
        {
            get
            {
                return Model.FillStyle;
            }
            set
            {
                if (Model.FillStyle != value)
                {
                    ExecutePropertyChangeCommand(nameof(FillStyle), value);
                    OnPropertyChanged(nameof(FillStyle));
                }
            }
        }

        public System.Windows.Media.Color Color
        {
            get
            {
                return Model.Color;
            }
            set
            {
                // System.Windows.Media.Color compares by channel values.
                if (Model.Color != value)
                {
                    ExecutePropertyChangeCommand(nameof(Color), value);
                    OnPropertyChanged(nameof(Color));
                }
            }
        }

        public HorizontalAlignment HorizontalAlignment
        {
            get
            {
                return Model.HorizontalAlignment;
            }
            set
            {
                if (Model.HorizontalAlignment != value)
                {
                    ExecutePropertyChangeCommand(nameof(HorizontalAlignment), value);
                    OnPropertyChanged(nameof(HorizontalAlignment));
                }
            }
        }

        public VerticalAlignment VerticalAlignment
        {
            get
            {
                return Model.VerticalAlignment;
            }
            set
            {
                if (Model.VerticalAlignment != value)
                {
                    ExecutePropertyChangeCommand(nameof(VerticalAlignment), value);
                    OnPropertyChanged(nameof(VerticalAlignment));
                }
            }
        }

        public bool ClipToBounds
        {
            get
            {
                return Model.ClipToBounds;
            }
            set
            {
                if (Model.ClipToBounds != value)
                {
                    ExecutePropertyChangeCommand(nameof(ClipToBounds), value);
                    OnPropertyChanged(nameof(ClipToBounds));
                }
            }
        }

        public DrawingDocumentItemType ItemType
        {
            get
            {
                return Model.ItemType;
            }
            set
            {
                if (Model.ItemType != value)
                {
                    ExecutePropertyChangeCommand(nameof(ItemType), value);
                    OnPropertyChanged(nameof(ItemType));
                }
            }
        }

        public System.Windows.Rect Rect
        {
            get
            {
                return Model.Rect;
            }
            set
            {
                // Setting Rect raises only Rect here; LocationX, LocationY, Width and Height
                // follow when the model reports Rect back through OnPropertyValuesChanged.
                if (Model.Rect != value)
                {
                    ExecutePropertyChangeCommand(nameof(Rect), value);
                    OnPropertyChanged(nameof(Rect));
                }
            }
        }

        public DrawingDocumentPage Page
        {
            get
            {
                return Model.Page;
            }
            set
            {
                if (Model.Page != value)
                {
                    ExecutePropertyChangeCommand(nameof(Page), value);
                    OnPropertyChanged(nameof(Page));
                }
            }
        }

        public bool Selectable
        {
            get
            {
                return Model.Selectable;
            }
            set
            {
                if (Model.Selectable != value)
                {
                    ExecutePropertyChangeCommand(nameof(Selectable), value);
                    OnPropertyChanged(nameof(Selectable));
                }
            }
        }

        public bool OriginatedFromTemplate
        {
            get
            {
                return Model.OriginatedFromTemplate;
            }
            set
            {
                if (Model.OriginatedFromTemplate != value)
                {
                    ExecutePropertyChangeCommand(nameof(OriginatedFromTemplate), value);
                    OnPropertyChanged(nameof(OriginatedFromTemplate));
                }
            }
        }

        public System.Windows.Forms.AnchorStyles Anchor
        {
            get
            {
                return Model.Anchor;
            }
            set
            {
                // AnchorStyles flags are compared as one combined value.
                if (Model.Anchor != value)
                {
                    ExecutePropertyChangeCommand(nameof(Anchor), value);
                    OnPropertyChanged(nameof(Anchor));
                }
            }
        }

        public int Id
        {
            get
            {
                return Model.Id;
            }
            set
            {
                // Id and Document can be edited through the same command path as the visual
                // properties.
                if (Model.Id != value)
                {
                    ExecutePropertyChangeCommand(nameof(Id), value);
                    OnPropertyChanged(nameof(Id));
                }
            }
        }

        public DrawingDocument Document
        {
            get
            {
                return Model.Document;
            }
            set
            {
                if (Model.Document != value)
                {
                    ExecutePropertyChangeCommand(nameof(Document), value);
                    OnPropertyChanged(nameof(Document));
                }
            }
        }
    }
}
