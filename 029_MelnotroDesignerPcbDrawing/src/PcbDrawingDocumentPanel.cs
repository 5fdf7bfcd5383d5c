using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using Melnotro.Designer.PcbDrawing.Dialogs;
using Melnotro.Designer.PcbDrawing.General;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Pdf;
using Melnotro.Designer.PcbDrawing.Interfaces.Board.Selections;
using Melnotro.Designer.PcbDrawing.Template;
using DevExpress.Xpf.Grid;
using FastWpfGrid;
using DXP;
using EDP;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Melnotro.UIControlsWpf.RangeBox;
using DevExpress.Mvvm.POCO;
using DevExpress.XtraEditors;
using Melnotro.Base;
using System.Windows.Interop;
using Melnotro.Designer.PcbDrawing.Design;
using DevExpress.Printing.Core;
using DevExpress.Xpf.DocumentViewer;
using DevExpress.Xpf.PdfViewer;
using DevExpress.XtraRichEdit.Commands;
using Melnotro.Designer.PcbDrawing.Implementation.UI;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DocumentCreation;
using Melnotro.Designer.PcbDrawing.ViewModels;
using Melnotro.Designer.PcbDrawing.Contracts.Print;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DocumentCreation.CrossSectionView;
using Melnotro.Designer.PcbDrawing.Implementation.Dialogs.ViewCreationHelper;
using Melnotro.Designer.PcbDrawing.Implementation.UI.DocumentPanes;
using Melnotro.Designer.PcbDrawing.Implementation.UI.BookmarksPanel;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Library;
using DevExpress.Compression;
using DevExpress.Mvvm;
using DevExpress.Pdf.Actions;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit.Layout;
using HorizontalAlignment = System.Windows.HorizontalAlignment;

#nullable enable

namespace Melnotro.Designer.PcbDrawing;

/// <summary>
/// Defines available detail view placement options
/// </summary>
enum EditingStage
{
    /// <summary>
    /// The stages follow in order: first point, further points, last point, and then placing the
    /// detail view.
    /// </summary>
    SetTargetAreaFirstPoint,    // first point of target area
    SetTargetAreaPoint,         // second and following points of target area
    SetTargetAreaLastPoint,     // last point of target area
    PlaceDetailView             // detail view placement
}
    
/// <summary>
/// Orientation of a straight line.
/// </summary>
enum LineOrientation
{
    Horizontal,
    Vertical
}

/// <summary>
/// Defines search area options available
/// </summary>
public enum FindTextScope
{
    /// <summary> Identifier is searched only on the current page </summary>
    [Description("Current Page")]
    CurrentPage,
    /// <summary> Identifier is searched within the entire document </summary>
    [Description("Entire Document")]
    EntireDocument,
}

/// <summary>
/// Defines object selection attribute options
/// </summary>
public enum FindTextSelectionScope
{
    /// <summary> Only selected objects </summary>
    [Description("Selected Objects")]
    SelectedObjects,
    /// <summary> Only not selected objects</summary>
    [Description("DeSelected Objects")]
    DeSelectedObjects,
    /// <summary> All objects  </summary>
    [Description("All Objects")]
    AllObjects
}

/// <summary>
/// Defines available types of identifiers
/// </summary>
public enum FindTextIdentifierScope
{
    /// <summary> Identifier is searched only in designators on the drawing </summary>
    [Description("Designators Only")]
    DesignatorsOnly,
    /// <summary> Identifier is searched only in texts on the drawing </summary>
    [Description("Texts")]
    Texts,
    /// <summary> Identifier is searched only in designators and texts on the drawing </summary>
    [Description("All Identifiers")]
    AllIdentifiers
}

/// <summary>
/// Available control mode
/// </summary>
enum DocumentPageGridControlMode
{
    /// <summary> Macro mode: Change items size and position by setting macro positions with the mouse. Resize is limited by position and scale value </summary>
    Macro,
    /// <summary> Micro mode: Change items size and position by setting micro positions shifts in mms. Resize is limited by min value</summary>
    Micro,
}

/// <summary>
/// Defines available search found options 
/// </summary>
public enum FindTextToSearchScope
{
    /// <summary> For search is used Original Text </summary>
    [Description("Original Text")]
    OriginalText,
    /// <summary> For search is used Calculated Text </summary>
    [Description("Calculated Text")]
    CalculatedText,
    /// <summary> Original Text, then - Calculated Text </summary>
    [Description("Both")]
    Both
}

/// <summary>
/// Please use to filter properties on layer "Drawing"
/// </summary>
[DefaultValue(ComponentDisplayPropertiesUiFilter.Components)]
public enum ComponentDisplayPropertiesUiFilter
{
    /// <summary>
    /// Each Description attribute supplies the text shown in the UI.
    /// </summary>
    Components,
    Classes,
    Footprints,
    [Description("BOM Items")]
    BomItems
}
