/*
 * Declares a preferences page contract and the preference store it edits. A page loads values into
 * its controls with ValuesToUI, writes them back with ApplyValues, restores defaults and reports
 * whether it is modified. The service holds grid, snapping, template location, component display,
 * note element and mouse wheel settings, and raises PropertyChanged as an INotifyPropertyChanged.
 */
using Melnotro.Designer.PcbDrawing.Implementation.PreferencesEditingUI;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Implementation.UI.DocumentEditing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IPreferencesEditingUI
    {
        void ValuesToUI();
        void ApplyValues();
        void ResetToDefaults();

        bool IsModified();
    }

    public interface IPreferencesService : INotifyPropertyChanged
    {
        /// <summary>
        /// Most editable settings pair with a read-only property ending in Default that holds its
        /// fallback value.
        /// </summary>
        bool GridVisible { get; set; }
        bool GridVisibleDefault { get; }

        double GridSize { get; set; }
        double GridSizeDefault { get; }

        int GridMultiplier { get; set; }
        int GridMultiplierDefault { get; }

        Color GridColor { get; set; }
        Color GridColorDefault { get; }

        bool SnapEnabled { get; set; }
        bool SnapEnabledDefault { get; }

        /// <summary>
        /// SnapToGrid is stored apart from SnapEnabled, each with its own default.
        /// </summary>
        bool SnapToGrid { get; set; }
        bool SnapToGridDefault { get; }

        /// <summary>
        /// Set by the templates options page; this setting has no default counterpart.
        /// </summary>
        string DocumentTemplatesLocation { get; set; }

        bool ComponentDisplayShowComponent { get; set; }
        bool ComponentDisplayShowComponentDefault { get; }

        Color ComponentDisplayColor { get; set; }
        Color ComponentDisplayColorDefault { get; }

        ComponentGeometrySource ComponentDisplayGeometrySource { get; set; }
        ComponentGeometrySource ComponentDisplayGeometrySourceDefault { get; }

        ReferenceMarkerDisplayMode ComponentDisplayReferenceMarkerDisplayMode { get; set; }
        ReferenceMarkerDisplayMode ComponentDisplayReferenceMarkerDisplayModeDefault { get; }

        bool ComponentDisplayShowDesignator { get; set; }
        bool ComponentDisplayShowDesignatorDefault { get; }

        Color ComponentDisplayDesignatorColor { get; set; }
        Color ComponentDisplayDesignatorColorDefault { get; }

        DesignatorLocation ComponentDisplayDesignatorLocation { get; set; }
        DesignatorLocation ComponentDisplayDesignatorLocationDefault { get; }

        FillStyle ComponentDisplayHatchingPattern { get; set; }
        FillStyle ComponentDisplayHatchingPatternDefault { get; }

        /// <summary>
        /// A read-only sequence of note elements, with no setter and no default counterpart.
        /// </summary>
        IEnumerable<NoteElementItem> NoteElementDictionary { get; }

        /// <summary>
        /// These modifiers are read-only and use Windows Forms Keys values.
        /// </summary>
        Keys MouseWheelZoomModifier { get; }
        Keys MouseWheelHorizontalScrollModifier { get; }
        Keys MouseWheelVerticalScrollModifier { get; }

        /// <summary>
        /// A settable scope with no default counterpart.
        /// </summary>
        SheetPropertyApplicationScope SheetPropertyScope { get; set; }
    }
}
