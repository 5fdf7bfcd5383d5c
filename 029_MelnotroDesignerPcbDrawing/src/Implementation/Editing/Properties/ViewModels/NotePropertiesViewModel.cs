/*
 * Properties-panel view model for one note: it exposes the note's own fields and the fields of its
 * currently selected element to WPF bindings. Model edits are not assigned directly; they go
 * through CommandsService as ObjectPropertyChangeCommand, NoteAddElementCommand or
 * NoteMoveElementCommand, or through the base ExecutePropertyChangeCommand. The element-level
 * properties all read Model.SelectedElement, so OnPropertyValuesChanged re-raises their
 * notifications whenever the selection moves. Caret, selection and focus state for the element
 * text box is kept locally, and InsertParameter uses it to splice a picked parameter into the
 * text. The MEF [Import] service fields are null until composition fills them, and the delete,
 * move and index members depend on them.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using ICommand = System.Windows.Input.ICommand;
using System.Windows.Media;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using Point = System.Windows.Point;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Typed to NoteDocumentItem, so Model is the note being edited, and its Document and
    /// SelectedElement are reached from here.
    /// </summary>
    public class NotePropertiesViewModel : ElementItemCollectionViewModel<NoteDocumentItem>
    {
        /// <summary>
        /// Built on first read of ReferenceBorderStyleItems and reused after that.
        /// </summary>
        private ObservableCollection<object> referenceBorderStyleItems;

        /// <summary>
        /// Gives the document's notes in numbering order; GetNoteElementIndex adds up their element
        /// counts.
        /// </summary>
        [Import]
        private INoteNumberingService noteNumberingService;

        /// <summary>
        /// Decides whether the selected element can be deleted or moved; the CanExecute checks of
        /// the delete, up and down commands use it.
        /// </summary>
        [Import]
        private INoteElementActionsService noteElementActionsService;

        /// <summary>
        /// Shows the parameter picker used by InsertParameter.
        /// </summary>
        [Import]
        private IDrawingDocumentParameterUiService drawingDocumentParameterUiService;
        /// <summary>
        /// Created lazily by the command getters, so each binding read returns the same instance.
        /// </summary>
        private ICommand addElementCommand;
        private ICommand deleteCurrentElementCommand;
        private ICommand upcurrentElementCommand;
        private ICommand downCurrentElementCommand;

        public NotePropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider,
                                       IComponentCompositionService componentCompositionService,
                                       IDrawingDocumentUI ui,
                                       PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        public ObservableCollection<object> ReferenceBorderStyleItems
        {
            get
            {
                // Enum.GetValues returns the values in ascending order of their underlying
                // numbers, so the list follows that order rather than declaration order.
                return this.referenceBorderStyleItems ??
                      (this.referenceBorderStyleItems =
                            new ObservableCollection<object>(System.Enum.GetValues(typeof(ReferenceBorderStyle)).Cast<object>()));
            }
        }

        /// <summary>
        /// The selected element's 1-based number counted across every note in numbering order, not
        /// its position inside this note alone.
        /// </summary>
        public int IndexCurrentElenet
        {
            get
            {
                return GetNoteElementIndex(this.Model.SelectedElement);
            }
        }


        public string TextCurrentElement
        {
            get
            {
                return this.Model.SelectedElement.Text;
            }
            set
            {
                // Skipping equal values keeps a binding that writes back the same text from
                // pushing an empty command.
                if (this.Model.SelectedElement.Text != value)
                {
                    // PropertyName is a plain string and has to match the model property name
                    // exactly for the command to reach it.
                    ObjectPropertyChangeCommand cmd =
                        new ObjectPropertyChangeCommand() {Document = this.Model.Document, Object= this.Model.SelectedElement, PropertyName = "Text", Value = value};
                    this.CommandsService.Execute(cmd);
                    OnPropertyChanged("TextCurrentElement");
                }
            }
        }


        public ReferenceBorderStyle BorderStyleCurrentElement
        {
            get
            {
                return this.Model.SelectedElement.BorderStyle;
            }
            set
            {
                    // There is no equality check here, unlike TextCurrentElement, so every
                    // assignment executes a command even when the style is unchanged; Postfix and
                    // FirstLineIndent below behave the same way.
                    ObjectPropertyChangeCommand cmd =
                        new ObjectPropertyChangeCommand() {Document = this.Model.Document, Object= this.Model.SelectedElement, PropertyName = "BorderStyle", Value = value};
                    this.CommandsService.Execute(cmd);
                    OnPropertyChanged("BorderStyleCurrentElement");
            }
        }


        public string PostfixCurrentElement
        {
            get
            {
                return this.Model.SelectedElement.Postfix;
            }
            set
            {
                    ObjectPropertyChangeCommand cmd =
                        new ObjectPropertyChangeCommand() {Document = this.Model.Document, Object= this.Model.SelectedElement, PropertyName = "Postfix", Value = value};
                    this.CommandsService.Execute(cmd);
                    OnPropertyChanged("PostfixCurrentElement");
            }
        }

        public double FirstLineIndentCurrentElement
        {
            get
            {
                return this.Model.SelectedElement.FirstLineIndent;
            }
            set
            {
                // The double value is passed boxed in Value, so the model property must accept a
                // double.
                ObjectPropertyChangeCommand cmd =
                        new ObjectPropertyChangeCommand() {Document = this.Model.Document, Object= this.Model.SelectedElement, PropertyName = "FirstLineIndent", Value = value};
                    this.CommandsService.Execute(cmd);
                    OnPropertyChanged("FirstLineIndentCurrentElement");
            }
        }

        public ICommand AddElementCommand
        {
            get
            {
                // No CanExecute predicate is given, so adding an element is always enabled.
                return addElementCommand ?? (addElementCommand = new RelayCommand<object>(o =>
                {
                   AddElement();
                }));
            }
        }
        public ICommand DeleteCurrentElementCommand
        {
            get
            {
                // Enabled only while CanDeleteElement returns true; the up and down commands
                // follow the same pattern with their own checks.
                return deleteCurrentElementCommand ?? (deleteCurrentElementCommand = new RelayCommand<object>(o =>
                {
                    DeleteCurrentElement();
                }, o => CanDeleteElement()));
            }
        }
        public ICommand UpCurrentElementCommand
        {
            get
            {
                return upcurrentElementCommand ?? (upcurrentElementCommand = new RelayCommand<object>(o =>
                {
                    UpCurrentElement();
                }, o => CanMoveElementUp()));
            }
        }
        public ICommand DownCurrentElementCommand
        {
            get
            {
                return downCurrentElementCommand ?? (downCurrentElementCommand = new RelayCommand<object>(o =>
                {
                    DownCurrentElement();
                }, o => CanMoveElementDown()));
            }
        }

        public void AddElement()
        {
            // Add = true makes NoteAddElementCommand insert a new element that starts with
            // placeholder text.
            NoteAddElementCommand cmd =
                new NoteAddElementCommand()
                        {
                            Add = true,
                            Note = this.Model,
                            Document = this.Model.Document,
                            Element = new NoteElementItem() { Text = "New Element"}
                        };
            this.CommandsService.Execute(cmd);
        }


        public void DeleteCurrentElement()
        {
            // The same command type with Add = false removes the currently selected element
            // instead of adding one.
            NoteAddElementCommand cmd =
                new NoteAddElementCommand()
                        {
                            Add = false,
                            Note = this.Model,
                            Document = this.Model.Document,
                            Element = this.Model.SelectedElement
                        };
            this.CommandsService.Execute(cmd);
        }
        public void UpCurrentElement()
        {
            // Down = false moves the element up; DownCurrentElement sends the same command with
            // Down = true.
            NoteMoveElementCommand cmd =
                new NoteMoveElementCommand()
                        {
                            Down = false,
                            Note = this.Model,
                            Document = this.Model.Document,
                            Element = this.Model.SelectedElement
                        };
            this.CommandsService.Execute(cmd);
        }

        public void DownCurrentElement()
        {
            NoteMoveElementCommand cmd =
                new NoteMoveElementCommand()
                        {
                            Down = true,
                            Note = this.Model,
                            Document = this.Model.Document,
                            Element = this.Model.SelectedElement
                        };
            this.CommandsService.Execute(cmd);
        }

        public bool CanDeleteElement()
        {
            // The null check on Model short-circuits before the service is called, but
            // SelectedElement is passed through as it is, even when null.
            return Model != null && noteElementActionsService.CanDeleteElement(Model, Model.SelectedElement);
        }

        public bool CanMoveElementDown()
        {
            return Model != null && noteElementActionsService.CanMoveElementDown(Model, Model.SelectedElement);
        }

        public bool CanMoveElementUp()
        {
            return Model != null && noteElementActionsService.CanMoveElementUp(Model, Model.SelectedElement);
        }

        /// <summary>
        /// Caret position in the element text box, bound from the view; it lives only in this view
        /// model, so changing it creates no command.
        /// </summary>
        private int textSelectionStart;

        public int TextSelectionStart
        {
            get { return textSelectionStart; }
            set
            {
                if (textSelectionStart != value)
                {
                    textSelectionStart = value;
                    OnPropertyChanged("TextSelectionStart");
                }
            }
        }

          private int textSelectionLength;

        public int TextSelectionLength
        {
            get { return textSelectionLength; }
            set
            {
                if (textSelectionLength != value)
                {
                    textSelectionLength = value;
                    OnPropertyChanged("TextSelectionLength");
                }
            }
        }

          private bool textIsFocused;

        /// <summary>
        /// The setter raises its notification only on an actual change. Because
        /// InsertParameterCommand sets false before InsertParameter sets true, the later true
        /// always produces a change event.
        /// </summary>
        public bool TextIsFocused
        {
            get { return textIsFocused; }
            set
            {
                if (value != this.textIsFocused)
                {
                    this.textIsFocused = value;
                    OnPropertyChanged("TextIsFocused");
                }
            }
        }

        private ICommand insertParameterCommand;

        public ICommand InsertParameterCommand
        {
            // Focus is cleared before the picker opens, so that setting it back to true afterwards
            // counts as a change.
            get { return insertParameterCommand ?? (insertParameterCommand = new RelayCommand<object>(o =>
                    {
                         TextIsFocused = false;
                         InsertParameter();
                    })); }
        }


        public bool InsertParameter()
        {
          // String.Insert only adds text at TextSelectionStart and removes nothing, so the
          // selection length is set to 0 to make the view's selection match that.
          TextSelectionLength = 0;
          string parameterTextParameter;
          // When SelectParameter returns false, the text and caret are left as they are, apart
          // from the zeroed selection length, and the method returns false.
          if (drawingDocumentParameterUiService.SelectParameter(Document, out parameterTextParameter))

          {
             // A trailing space is added. For example, text "R1 value" with the caret at 3 and
             // parameter "P" gives "R1 P value", and the caret moves to 3 + 2 = 5, just after the
             // space.
             string parameterText =  parameterTextParameter + " " ;
             // The caret position is saved before the text is replaced, so the new caret can be
             // placed after the inserted text. String.Insert throws ArgumentOutOfRangeException if
             // the position is negative or past the end of the text.
             int oldPos = TextSelectionStart;
             string newText = TextCurrentElement.Insert(TextSelectionStart, parameterText);

             // Going through the property setter turns the insertion into a single
             // ObjectPropertyChangeCommand, and the equality check there applies.
             TextCurrentElement = newText;
             TextIsFocused = true;
             TextSelectionStart = oldPos + parameterText.Length;
             return true;
          }
          return false;
        }

        /// <summary>
        /// Example: notes A (3 elements), B (2) and C come in that order, Model is C, and the
        /// element is at index 1 in C; the result is 1 + 3 + 2 + 1 = 7. If the element is not in
        /// Model.Elements, IndexOf returns -1, so the result is the count of elements before this
        /// note. If Model never appears in the sequence, every note's count is added.
        /// </summary>
        private int GetNoteElementIndex(NoteElementItem element)
        {
            int index = 1;
            foreach (NoteDocumentItem item in noteNumberingService.GetNotesInNumberedOrder(Model.Document))
            {
                // Reference identity is used rather than Equals, so only this exact note object
                // stops the count.
                if (ReferenceEquals(item, Model))
                    break;

                index += item.Elements.Count;
            }

            index += Model.Elements.IndexOf(element);
            return index;
        }

        protected override void OnPropertyValuesChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
           // A new selected element means every element-level getter now reads a different object,
           // so all of them are re-announced. The strings must match the property names exactly,
           // including IndexCurrentElenet.
           if (e.PropertyName == "SelectedElement")
           {
               OnPropertyChanged("IndexCurrentElenet");
               OnPropertyChanged("TextCurrentElement");
                OnPropertyChanged("BorderStyleCurrentElement");
                OnPropertyChanged("PostfixCurrentElement");
              OnPropertyChanged("FirstLineIndentCurrentElement");
           }
           base.OnPropertyValuesChanged(e);
        }

        /// <summary>
        /// Focuses the text box and selects the whole text of the selected element, reading its
        /// length through TextCurrentElement.
        /// </summary>
        public override void SetFocus()
        {
            this.TextIsFocused = true;
            this.TextSelectionStart = 0;
            this.TextSelectionLength = this.TextCurrentElement.Length;
        }

        private ObservableCollection<object> notesOrderItems;


        public ObservableCollection<object> NotesOrderItems
        {
            get
            {
                // Lazy list of NotesOrder values, built once and in ascending order of their
                // underlying numbers like ReferenceBorderStyleItems.
                return this.notesOrderItems ??
                      (this.notesOrderItems = new ObservableCollection<object>(System.Enum.GetValues(typeof(NotesOrder)).Cast<object>()));
            }
        }


        /// <summary>
        /// A document-level setting kept in DocumentOptions, so the command's Object is the options
        /// object rather than this note.
        /// </summary>
        public NotesOrder NotesOrder
        {
             get
            {
                return this.Model.Document.DocumentOptions.NotesOrder;
            }
            set
            {
                ObjectPropertyChangeCommand cmd =
                        new ObjectPropertyChangeCommand() {Document = this.Model.Document, Object= this.Model.Document.DocumentOptions, PropertyName = "NotesOrder", Value = value};
                    this.CommandsService.Execute(cmd);
                    OnPropertyChanged("NotesOrder");
            }
        }



        /// <summary>
        /// The pass-through properties from here on share one pattern: compare with the model, skip
        /// equal values, send ExecutePropertyChangeCommand under the model's property name, then
        /// raise the notification.
        /// </summary>
        public ObservableCollection<NoteElementItem> Elements
        {
            get { return this.Model.Elements; }
            set
            {
                if (this.Model.Elements != value)
                {
                    ExecutePropertyChangeCommand("Elements", value);
                    OnPropertyChanged("Elements");
                }
            }
        }

        /// <summary>
        /// Changing the selection goes through a command as well, so selecting another element is
        /// routed to the model like any other property edit.
        /// </summary>
        public NoteElementItem SelectedElement
        {
            get { return this.Model.SelectedElement; }
            set
            {
                if (this.Model.SelectedElement != value)
                {
                    ExecutePropertyChangeCommand("SelectedElement", value);
                    OnPropertyChanged("SelectedElement");
                }
            }
        }

        public bool Selected
        {
            get { return this.Model.Selected; }
            set
            {
                if (this.Model.Selected != value)
                {
                    ExecutePropertyChangeCommand("Selected", value);
                    OnPropertyChanged("Selected");
                }
            }
        }

        /// <summary>
        /// Exposed as StartPoint but stored as the model's Location, so the command uses "Location"
        /// while the notification uses "StartPoint".
        /// </summary>
        public Point StartPoint
        {
            get { return this.Model.Location; }
            set
            {
                if (this.Model.Location != value)
                {
                    ExecutePropertyChangeCommand("Location", value);
                    OnPropertyChanged("StartPoint");
                }
            }
        }

        public Color ElementTextColor
        {
            get { return this.Model.ElementTextColor; }
            set
            {
                if (this.Model.ElementTextColor != value)
                {
                    ExecutePropertyChangeCommand("ElementTextColor", value);
                    OnPropertyChanged("ElementTextColor");
                }
            }
        }

        /// <summary>
        /// Contracts.FontStyle is qualified to keep it apart from the System.Windows.FontStyle type
        /// that the imported namespace also brings in.
        /// </summary>
        public Contracts.FontStyle ElementFont
        {
            get { return this.Model.ElementFont; }
            set
            {
                if (this.Model.ElementFont != value)
                {
                    ExecutePropertyChangeCommand("ElementFont", value);
                    OnPropertyChanged("ElementFont");
                }
            }
        }

        public bool UseDocumentFontForElements
        {
            get { return this.Model.UseDocumentFontForElements; }
            set
            {
                if (this.Model.UseDocumentFontForElements != value)
                {
                    ExecutePropertyChangeCommand("UseDocumentFontForElements", value);
                    OnPropertyChanged("UseDocumentFontForElements");
                }
            }
        }

        public double Width
        {
            get { return this.Model.Width; }
            set
            {
                if (this.Model.Width != value)
                {
                    ExecutePropertyChangeCommand("Width", value);
                    OnPropertyChanged("Width");
                }
            }
        }

        public double VerticalSpacing
        {
            get { return this.Model.VerticalSpacing; }
            set
            {
                if (this.Model.VerticalSpacing != value)
                {
                    ExecutePropertyChangeCommand("VerticalSpacing", value);
                    OnPropertyChanged("VerticalSpacing");
                }
            }
        }

        public double HorizontalSpacing
        {
            get { return this.Model.HorizontalSpacing; }
            set
            {
                if (this.Model.HorizontalSpacing != value)
                {
                    ExecutePropertyChangeCommand("HorizontalSpacing", value);
                    OnPropertyChanged("HorizontalSpacing");
                }
            }
        }

        public DrawingDocumentItemType ItemType
        {
            get { return this.Model.ItemType; }
            set
            {
                if (this.Model.ItemType != value)
                {
                    ExecutePropertyChangeCommand("ItemType", value);
                    OnPropertyChanged("ItemType");
                }
            }
        }

        public DrawingDocumentPage Page
        {
            get { return this.Model.Page; }
            set
            {
                if (this.Model.Page != value)
                {
                    ExecutePropertyChangeCommand("Page", value);
                    OnPropertyChanged("Page");
                }
            }
        }

        public bool Selectable
        {
            get { return this.Model.Selectable; }
            set
            {
                if (this.Model.Selectable != value)
                {
                    ExecutePropertyChangeCommand("Selectable", value);
                    OnPropertyChanged("Selectable");
                }
            }
        }

        public bool OriginatedFromTemplate
        {
            get { return this.Model.OriginatedFromTemplate; }
            set
            {
                if (this.Model.OriginatedFromTemplate != value)
                {
                    ExecutePropertyChangeCommand("OriginatedFromTemplate", value);
                    OnPropertyChanged("OriginatedFromTemplate");
                }
            }
        }

        /// <summary>
        /// Uses the Windows Forms AnchorStyles flags type, compared here with != like the other
        /// values.
        /// </summary>
        public System.Windows.Forms.AnchorStyles Anchor
        {
            get { return this.Model.Anchor; }
            set
            {
                if (this.Model.Anchor != value)
                {
                    ExecutePropertyChangeCommand("Anchor", value);
                    OnPropertyChanged("Anchor");
                }
            }
        }

        public int Id
        {
            get { return this.Model.Id; }
            set
            {
                if (this.Model.Id != value)
                {
                    ExecutePropertyChangeCommand("Id", value);
                    OnPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// Several members above read Model.Document directly; this property gives the same object
        /// to bindings and to InsertParameter.
        /// </summary>
        public DrawingDocument Document
        {
            get { return this.Model.Document; }
            set
            {
                if (this.Model.Document != value)
                {
                    ExecutePropertyChangeCommand("Document", value);
                    OnPropertyChanged("Document");
                }
            }
        }
    }
}
