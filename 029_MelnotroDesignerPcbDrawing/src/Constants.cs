/*
 * Holds shared names, keys and identifiers: message and command strings, parameter keys, document
 * kinds with their file extensions, content GUIDs, PCB layer IDs and a set of drawing item types.
 * The layer IDs, the two collections and SupportGost are set once, when the class is first
 * initialized. The static constructor then scans the client's server records to decide
 * SupportGost. Const members are compiled into the code that uses them, so reading only a const
 * does not run the static constructor and does not touch the client.
 */
using System;
using System.Collections.Generic;
using DXP;
using Melnotro.Designer.PcbDrawing.Contracts;
using PCB;

namespace Melnotro.Designer.PcbDrawing
{
    public static class Constants
    {
        public const int MessageIcon = 347;
        public const string MessageSource = "Draftsman";
        public const string UpdateBoardMessageClass = "Draftsman Update";

        public const string CommandZoom = "PcbDrawing:Zoom";

        /// <summary>
        /// Each parameter key is a name in a name=value parameter string, so changing one changes
        /// what every caller sends and reads.
        /// </summary>
        public const string ParameterScope = "Scope";
        public const string ParameterFactorX = "FactorX";
        public const string ParameterFactorY = "FactorY";
        public const string ParameterAction = "Action";
        public const string ParameterFocusDoc = "FocusDoc";
        public const string ParameterX = "X";
        public const string ParameterY = "Y";
        public const string ParameterWidth = "W";
        public const string ParameterHeight = "H";
        public const string ParameterWindow = "window";
        public const string ParameterDesignator = ".designator";
        public const string ParameterComment = ".comment";
        public const string ParameterFileName = "FileName";
        public const string ParameterId = "Id";
        public const string ParameterSetIdAsNotDirty = "SetIdAsNotDirty";
        public const string ParameterMaxWidth = "MaxWidth";
        public const string ParameterMaxHeight = "MaxHeight";
        public const string ParameterTransparentBackground = "TransparentBackground";
        /// <summary>
        /// These are composite format strings: string.Format with index 2 gives "OutputFile2" and
        /// "OutputFilePageId2".
        /// </summary>
        public const string ParameterOutputFileNameFormat = "OutputFile{0}";
        public const string ParameterOutputFilePageIdFormat = "OutputFilePageId{0}";

        public const string ThreadIdParam = "ThreadId";
        public const string ShowPopupParam = "ShowPopup";
        public const string PopupXParam = "PopupX";
        public const string PopupYParam = "PopupY";
        public const string CommentThreadKindParam = "Kind";
        public const string CommentThreadKindFreehand = "Freehand";

        public const string SchServer = "SCH";

        public const string NoPinName = "X";

        /// <summary>
        /// The two sheet template kinds are paired with their extensions in
        /// SupportedSheetTemplateDocumentKinds below.
        /// </summary>
        public const string PcbDrawingSheetTemplateDocumentKind = "Melnotro Draftsman Sheet Templates";
        public const string SchSheetTemplateDocumentKind = "Melnotro Schematic Sheet Templates";

        public const string PcbDrawingDocumentTemplateDocumentKind = "Melnotro Draftsman Document Templates";
        public const string PcbDrawingRegularDocumentKind = "Melnotro Draftsman Documents";
        public const string HarnessDocumentTemplateDocumentKind = "Melnotro Draftsman Harness Document Templates";
        public const string HarnessRegularDocumentKind = "Melnotro Draftsman Harness Documents";
        public const string MultiBoardDocumentTemplateDocumentKind = "Melnotro Draftsman MultiBoard Document Templates";
        public const string MultiBoardRegularDocumentKind = "Melnotro Draftsman MultiBoard Documents";

        /// <summary>
        /// Each extension includes the leading dot.
        /// </summary>
        public const string PcbDrawingSheetTemplateDocumentExt = ".DwsDot";
        public const string PcbDrawingDocumentTemplateDocumentExt = ".DwfDot";
        public const string HarnessDocumentTemplateDocumentExt = ".HarDot";
        public const string MultiBoardDocumentTemplateDocumentExt = ".MbDot";
        public const string PcbDrawingRegularDocumentExt = ".PCBDwf";
        public const string HarnessDrawingRegularDocumentExt = ".HarDwf";
        public const string MultiBoardDrawingRegularDocumentExt = ".MbDwf";
        public const string SchTemplateDocumentExt = ".SCHDOT";

        public const string BinaryDocumentKind = "Binary";
        public const string PcbDrawingDocumentKind = "PcbDrawing";
        public const string HarnessDrawingDocumentKind = "HarnessDrawing";
        public const string MultiBoardDrawingDocumentKind = "MultiBoardDrawing";

        public const string CContentTypeGUIDDraftsmanDocumentTemplate = "AF3131C3-D4E7-446B-9AB4-E602454698AC";
        public const string CContentTypeGUIDDraftsmanSheetTemplate = "BE8AD047-6E27-492B-A6D4-89F83F75E362";
        public const string CContentTypeGUIDSchematicSheetTemplate = "864DA83E-1A67-4025-B131-2693EB12AAC6";

        public const string CFolderTypeGUIDDraftsmanTemplateCatalog = "AF814A4D-BFB7-4C2E-ABD5-479EF0A03DDC";

        public const string CLifeCycleRelease = "C94A9D87-DE22-4BE7-AEE4-C062168FB4CE";

        public const string CMessageLoadingFromVault = " [Loading from server...]";
        public const string BrepExtension = ".brep";

        /// <summary>
        /// These IDs come from converting the V6 enum values through V7_Layer when the class
        /// initializes, so they are computed at run time and are not compile-time constants.
        /// </summary>
        public static readonly uint NoLayerTv7Id = new V7_Layer(TV6_Layer.eV6_NoLayer).ID;
        public static readonly uint TopTopologyLayerTv7Id = new V7_Layer(TV6_Layer.eV6_TopLayer).ID;
        public static readonly uint BottomTopologyLayerTv7Id = new V7_Layer(TV6_Layer.eV6_BottomLayer).ID;
        public static readonly uint TopMaskLayerTv7Id = new V7_Layer(TV6_Layer.eV6_TopSolder).ID;
        public static readonly uint BottomMaskLayerTv7Id = new V7_Layer(TV6_Layer.eV6_BottomSolder).ID;
        public static readonly uint TopPasteLayerTv7Id = new V7_Layer(TV6_Layer.eV6_TopPaste).ID;
        public static readonly uint BottomPasteLayerTv7Id = new V7_Layer(TV6_Layer.eV6_BottomPaste).ID;
        public static readonly uint TopOverlayLayerTv7Id = new V7_Layer(TV6_Layer.eV6_TopOverlay).ID;
        public static readonly uint BottomOverlayLayerTv7Id = new V7_Layer(TV6_Layer.eV6_BottomOverlay).ID;

        /// <summary>
        /// These IDs count down from uint.MaxValue - 1 and are distinct from one another. For
        /// example, ComponentsLayerTv7Id is 4294967294 and WireBondFingerId is 4294967289.
        /// </summary>
        public static readonly uint ComponentsLayerTv7Id = uint.MaxValue - 1;
        public static readonly uint TopBoardOutlineLayerTv7Id = uint.MaxValue - 2;
        public static readonly uint AssemblyPadHoleLayerTv7Id = uint.MaxValue - 3;
        public static readonly uint AssemblyRegionsLayerTv7Id = uint.MaxValue - 4;
        public static readonly uint ImageLayerId = uint.MaxValue - 5;
        public static readonly uint WireBondFingerId = uint.MaxValue - 6;

        /// <summary>
        /// Only the static constructor sets this. It is false unless a server record whose name
        /// starts with GOSTBOM is found.
        /// </summary>
        public static bool SupportGost { get; }

        /// <summary>
        /// A HashSet gives fast Contains checks. The property has no setter, but the set's contents
        /// can still be changed through it.
        /// </summary>
        public static HashSet<DrawingDocumentItemType> ItemsRequiredSource { get; } = new HashSet<DrawingDocumentItemType>
        {
            DrawingDocumentItemType.BoardFabricationView,
            DrawingDocumentItemType.BoardAssemblyView,
            DrawingDocumentItemType.BillOfMaterials,
            DrawingDocumentItemType.LayerStackLegend,
            DrawingDocumentItemType.DrillTable,
            DrawingDocumentItemType.BoardDrillView,
            DrawingDocumentItemType.BoardProjectionView,
            DrawingDocumentItemType.ComponentView,
            DrawingDocumentItemType.BoardSectionView,
            DrawingDocumentItemType.BoardRegionView,
            DrawingDocumentItemType.BoardRealisticView,
            DrawingDocumentItemType.TransmissionLineTable,
            DrawingDocumentItemType.BoardDetailView,
            DrawingDocumentItemType.CounterHole,
            DrawingDocumentItemType.MbaView,
            DrawingDocumentItemType.MbaSectionView
        };

        /// <summary>
        /// Each inner array is a pair: index 0 is the document kind and index 1 is the file
        /// extension.
        /// </summary>
        public static string[][] SupportedSheetTemplateDocumentKinds { get; } = new[]
        {
            new[] { PcbDrawingSheetTemplateDocumentKind, PcbDrawingSheetTemplateDocumentExt },
            new[] { SchSheetTemplateDocumentKind, SchTemplateDocumentExt }
        };

        /// <summary>
        /// The field and property initializers above run before this body. With no client, or in
        /// test mode, it stops with SupportGost false and never queries the server records.
        /// </summary>
        static Constants()
        {
            SupportGost = false;
            var client = DXP.GlobalVars.Client;
            if (client is null || client.InTestMode())
            {
                return;
            }
            // Checks the records in order and stops at the first name that starts with GOSTBOM,
            // ignoring case, so a name starting with "gostbom" also matches.
            var count = client.GetServerRecordCount();
            for (var i = 0; i < count; ++i)
            {
                var record = IClientHelper.GetServerRecord(client, i);
                if (record.GetName().StartsWith("GOSTBOM", StringComparison.OrdinalIgnoreCase))
                {
                    SupportGost = true;
                    break;
                }
            }
        }
    }
}
