/*
 * Edits linked texts such as titles through the shared element item base. Each getter reads the
 * first model and returns a default when there is none. Each setter goes through Change, which
 * skips a value equal to the current one and otherwise sends a property change command to every
 * model. Alignment merges three stored properties (manual positioning, vertical and horizontal
 * alignment) into one value, and splits it back on set inside one outer transaction. The explicit
 * ITitle members forward to these same properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;
using LinkedTextItem = Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items.LinkedTextElementItem;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.ElementItems.LinkedTextElementItem
{
    /// <summary>
    /// Properties panel part of a linked text (a view's or table's title): its text, visibility, font,
    /// colour, placement and scaling, set on every edited title at once. As the WinForms pages' ITitle
    /// it goes by the title names of the same values.
    /// </summary>
    public class LinkedTextElementItemViewModel : ElementItemViewModelBase<LinkedTextItem>, ITitle
    {
        public LinkedTextElementItemViewModel(IDrawingDocumentUI ui, IComponentCompositionService componentCompositionService, PropertiesEditingUiMode uiMode)
            : base(ui, componentCompositionService, uiMode)
        {
        }

        public string Title
        {
            get => Model?.Title;
            set => Change(nameof(Title), Title, value);
        }

        public bool IsShow
        {
            get => Model?.IsShow ?? false;
            set => Change(nameof(IsShow), IsShow, value);
        }

        public bool UseDocumentFont
        {
            get => Model?.UseDocumentFont ?? false;
            set => Change(nameof(UseDocumentFont), UseDocumentFont, value);
        }

        public FontStyle FontStyle
        {
            // With no model the getter yields null.
            get => Model?.FontStyle;
            set => Change(nameof(FontStyle), FontStyle, value);
        }

        public Color TextColor
        {
            // Black is shown when no title is being edited.
            get => Model?.TextColor ?? System.Windows.Media.Colors.Black;
            set => Change(nameof(TextColor), TextColor, value);
        }

        public bool Scaled
        {
            get => Model?.Scaled ?? false;
            set => Change(nameof(Scaled), Scaled, value);
        }

        /// <summary>
        /// Manual placement or one of the nine fixed places around the item.
        /// </summary>
        public TextAlignment Alignment
        {
            // With no model the placement reads as manual; otherwise the three stored values are
            // combined into one TextAlignment.
            get => Model == null
                ? TextAlignment.Manual
                : TextAlignmentExtensions.GetCommonAlignment(Model.ManualPositioning, Model.VerticalAlignment, Model.HorizontalAlignment);
            set
            {
                value.SplitCommonAlignment(out bool manual, out VerticalAlignment vertical, out HorizontalAlignment horizontal);
                // The three property changes are wrapped in one outer transaction, so a single
                // alignment choice is applied as a group.
                CommandsService.DoInMultyCommandTransaction(() =>
                {
                    ExecuteElementItemPropertyChangeCommand(Models, nameof(LinkedTextItem.ManualPositioning), manual);
                    // For manual placement the stored vertical and horizontal alignments are left
                    // as they were.
                    if (!manual)
                    {
                        ExecuteElementItemPropertyChangeCommand(Models, nameof(LinkedTextItem.VerticalAlignment), vertical);
                        ExecuteElementItemPropertyChangeCommand(Models, nameof(LinkedTextItem.HorizontalAlignment), horizontal);
                    }
                });
                // The base raises change notices only for the stored property names, so the
                // derived Alignment is raised here.
                OnPropertyChanged(nameof(Alignment));
            }
        }

        bool ITitle.IsShowTitle { get => IsShow; set => IsShow = value; }

        bool ITitle.UseTitleDocumentFont { get => UseDocumentFont; set => UseDocumentFont = value; }

        FontStyle ITitle.TitleFontStyle { get => FontStyle; set => FontStyle = value; }

        Color ITitle.TitleTextColor { get => TextColor; set => TextColor = value; }

        TextAlignment ITitle.TextAlignment { get => Alignment; set => Alignment = value; }

        /// <summary>
        /// Every declared TextAlignment value, in declaration order, is offered as the choice list.
        /// </summary>
        IEnumerable<TextAlignment> ITitle.TextAlignments => (TextAlignment[])Enum.GetValues(typeof(TextAlignment));

        /// <summary>
        /// The old value comes from the first model only, so a value equal to it sends no command
        /// to any model, even to others that differ. Equals on boxed values compares by value for
        /// value types such as bool and Color.
        /// </summary>
        private void Change<TValue>(string propertyName, TValue oldValue, TValue value)
        {
            if (Equals(oldValue, value))
            {
                return;
            }

            ExecuteElementItemPropertyChangeCommand(Models, propertyName, value);
        }
    }
}
