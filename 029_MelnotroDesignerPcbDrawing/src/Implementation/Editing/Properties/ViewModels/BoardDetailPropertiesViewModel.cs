/*
 * Exposes the fields of a board detail view as bindable properties for a property editor. Every
 * getter reads straight from Model, which comes from the base class. Every setter first compares
 * the new value with Model's current one. Only when they differ does it pass the property's name
 * and value to ExecutePropertyChangeCommand and then raise OnPropertyChanged with the same name.
 * The view model never writes to Model itself, so any change goes through that command; it also
 * supplies the display-mode list for a picker and a harness-specific display name.
 */
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Properties;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// The generic argument fixes Model's type to BoardDetailView, which is the object every
    /// property below reads from.
    /// </summary>
    public class BoardDetailPropertiesViewModel : BoardPropertiesViewModelBase<BoardDetailView>, IBoardPropertiesViewModelBase
    {
        #region Collections

        /// <summary>
        /// Cache for DisplayModeItems; it stays null until the first read fills it.
        /// </summary>
        private IEnumerable<object> displayModeItems;

        #endregion

        #region Constructors

        /// <summary>
        /// Calls the base's parameterless constructor, so no conversion provider, composition
        /// service or UI object is handed on.
        /// </summary>
        public BoardDetailPropertiesViewModel()
        { }

        /// <summary>
        /// Passes all four arguments to the base unchanged; an omitted uiMode becomes
        /// PropertiesEditingUiMode.ObjectProperties.
        /// </summary>
        public BoardDetailPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        { }

        #endregion

        #region Collection Properties

        public IEnumerable<object> DisplayModeItems
        {
            // GetEnumValues returns every BoardDetailViewDisplayMode value as an array, and
            // Cast<object> boxes them so the list fits an IEnumerable<object> binding. The ??
            // assignment stores the query on the first read and returns that same object
            // afterwards. Because Cast is deferred, each enumeration walks the array again.
            get { return displayModeItems ?? (displayModeItems = typeof(BoardDetailViewDisplayMode).GetEnumValues().Cast<object>()); }
        }

        #endregion

        #region Properties

        public bool IsTemporaryInvalid
        {
            get { return Model.IsTemporaryInvalid; }
            set
            {
                // The guard stops a same-value write, such as a binding echoing back what it just
                // read, from issuing a command and a notification. The string passed to both calls
                // is this property's own name, as in every setter below, so a rename must change
                // both strings together.
                if (Model.IsTemporaryInvalid != value)
                {
                    ExecutePropertyChangeCommand("IsTemporaryInvalid", value);
                    OnPropertyChanged("IsTemporaryInvalid");
                }
            }
        }

        public bool SourceAreaInitialized
        {
            get { return Model.SourceAreaInitialized; }
            set
            {
                if (Model.SourceAreaInitialized != value)
                {
                    ExecutePropertyChangeCommand("SourceAreaInitialized", value);
                    OnPropertyChanged("SourceAreaInitialized");
                }
            }
        }

        public BoardDetailViewDisplayMode DisplayMode
        {
            get { return Model.DisplayMode; }
            set
            {
                if (Model.DisplayMode != value)
                {
                    ExecutePropertyChangeCommand("DisplayMode", value);
                    OnPropertyChanged("DisplayMode");
                }
            }
        }

        public string Label
        {
            get { return Model.Label; }
            set
            {
                if (Model.Label != value)
                {
                    ExecutePropertyChangeCommand("Label", value);
                    OnPropertyChanged("Label");
                }
            }
        }

        public int? SourceViewId
        {
            get { return Model.SourceViewId; }
            set
            {
                // Lifted comparison on int?: null against null counts as equal and is skipped.
                // Null against 5, or 5 against null, counts as a change and goes through.
                if (Model.SourceViewId != value)
                {
                    ExecutePropertyChangeCommand("SourceViewId", value);
                    OnPropertyChanged("SourceViewId");
                }
            }
        }

        public System.Windows.Point SourceAreaCenter
        {
            get { return Model.SourceAreaCenter; }
            set
            {
                // Point's != compares X and Y by value, so a new Point (10, 20) against a stored
                // (10, 20) is treated as no change.
                if (Model.SourceAreaCenter != value)
                {
                    ExecutePropertyChangeCommand("SourceAreaCenter", value);
                    OnPropertyChanged("SourceAreaCenter");
                }
            }
        }

        public System.Windows.Vector Leader
        {
            get { return Model.Leader; }
            set
            {
                // Vector is compared by X and Y in the same way as Point, so an equal offset built
                // anew is not forwarded.
                if (Model.Leader != value)
                {
                    ExecutePropertyChangeCommand("Leader", value);
                    OnPropertyChanged("Leader");
                }
            }
        }

        public double SourceAreaRadius
        {
            get { return Model.SourceAreaRadius; }
            set
            {
                // Exact double comparison: 2.5 against 2.5000001 counts as a change. Since NaN !=
                // NaN is true, assigning NaN always issues the command, even when the radius
                // already holds NaN.
                if (Model.SourceAreaRadius != value)
                {
                    ExecutePropertyChangeCommand("SourceAreaRadius", value);
                    OnPropertyChanged("SourceAreaRadius");
                }
            }
        }

        public LineStyle SourceAreaBorderLineStyle
        {
            get { return Model.SourceAreaBorderLineStyle; }
            set
            {
                // LineStyle is compared with whatever ==/!= its type defines, or by reference if
                // it defines none; the same holds for Scale, DrawingDocumentPage and
                // DrawingDocument below.
                if (Model.SourceAreaBorderLineStyle != value)
                {
                    ExecutePropertyChangeCommand("SourceAreaBorderLineStyle", value);
                    OnPropertyChanged("SourceAreaBorderLineStyle");
                }
            }
        }

        public LineStyle DetailAreaBorderLineStyle
        {
            get { return Model.DetailAreaBorderLineStyle; }
            set
            {
                if (Model.DetailAreaBorderLineStyle != value)
                {
                    ExecutePropertyChangeCommand("DetailAreaBorderLineStyle", value);
                    OnPropertyChanged("DetailAreaBorderLineStyle");
                }
            }
        }

        public LineStyle ConnectionLineStyle
        {
            get { return Model.ConnectionLineStyle; }
            set
            {
                if (Model.ConnectionLineStyle != value)
                {
                    ExecutePropertyChangeCommand("ConnectionLineStyle", value);
                    OnPropertyChanged("ConnectionLineStyle");
                }
            }
        }

        public DrawingDocumentItemType ItemType
        {
            get { return Model.ItemType; }
            set
            {
                // An enum comparison, so only a different member of DrawingDocumentItemType is
                // forwarded.
                if (Model.ItemType != value)
                {
                    ExecutePropertyChangeCommand("ItemType", value);
                    OnPropertyChanged("ItemType");
                }
            }
        }

        public System.Windows.Point Location
        {
            get { return Model.Location; }
            set
            {
                if (Model.Location != value)
                {
                    ExecutePropertyChangeCommand("Location", value);
                    OnPropertyChanged("Location");
                }
            }
        }

        public OrthogonalRotation Rotation
        {
            get { return Model.Rotation; }
            set
            {
                if (Model.Rotation != value)
                {
                    ExecutePropertyChangeCommand("Rotation", value);
                    OnPropertyChanged("Rotation");
                }
            }
        }

        public Scale Scale
        {
            get { return Model.Scale; }
            set
            {
                if (Model.Scale != value)
                {
                    ExecutePropertyChangeCommand("Scale", value);
                    OnPropertyChanged("Scale");
                }
            }
        }

        public double EffectiveScaleValue
        {
            get { return Model.EffectiveScaleValue; }
            set
            {
                // Uses the same exact double comparison as SourceAreaRadius, so tiny rounding
                // differences still count as changes.
                if (Model.EffectiveScaleValue != value)
                {
                    ExecutePropertyChangeCommand("EffectiveScaleValue", value);
                    OnPropertyChanged("EffectiveScaleValue");
                }
            }
        }

        public DrawingDocumentPage Page
        {
            get { return Model.Page; }
            set
            {
                if (Model.Page != value)
                {
                    ExecutePropertyChangeCommand("Page", value);
                    OnPropertyChanged("Page");
                }
            }
        }

        public bool Selectable
        {
            get { return Model.Selectable; }
            set
            {
                if (Model.Selectable != value)
                {
                    ExecutePropertyChangeCommand("Selectable", value);
                    OnPropertyChanged("Selectable");
                }
            }
        }

        public bool OriginatedFromTemplate
        {
            get { return Model.OriginatedFromTemplate; }
            set
            {
                if (Model.OriginatedFromTemplate != value)
                {
                    ExecutePropertyChangeCommand("OriginatedFromTemplate", value);
                    OnPropertyChanged("OriginatedFromTemplate");
                }
            }
        }

        public System.Windows.Forms.AnchorStyles Anchor
        {
            get { return Model.Anchor; }
            set
            {
                // AnchorStyles is a flags enum, so a different combination of sides counts as a
                // change; for example, Top | Left against Top alone.
                if (Model.Anchor != value)
                {
                    ExecutePropertyChangeCommand("Anchor", value);
                    OnPropertyChanged("Anchor");
                }
            }
        }

        public int Id
        {
            get { return Model.Id; }
            set
            {
                if (Model.Id != value)
                {
                    // Id goes through the same command path as any other field; nothing here
                    // checks the new value against other items' ids.
                    ExecutePropertyChangeCommand("Id", value);
                    OnPropertyChanged("Id");
                }
            }
        }

        public DrawingDocument Document
        {
            get { return Model.Document; }
            set
            {
                if (Model.Document != value)
                {
                    ExecutePropertyChangeCommand("Document", value);
                    OnPropertyChanged("Document");
                }
            }
        }

        public override string DisplayName
        {
            get
            {
                // Model?. turns a null Model into null, which ?? false maps to the base name.
                // Otherwise the document's kind decides, and a harness document gets the resource
                // label for harness detail views.
                if (Model?.Document.DocumentKind.IsHarnessDocument() ?? false)
                    return Resources.Label_Harness_Detail_View;

                // Every other document kind keeps the name the base class provides.
                return base.DisplayName;
            }
        }

        #endregion
    }
}
