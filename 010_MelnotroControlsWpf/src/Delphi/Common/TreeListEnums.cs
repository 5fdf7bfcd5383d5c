using System.Runtime.InteropServices;

namespace Melnotro.Controls.Wpf.Delphi.Common
{
    /// <summary>
    /// TreeList bounds struct
    /// </summary>
    public struct TPoint
    {
        /// <summary>
        /// A plain integer pair. Field order, X then Y, is the sequential layout a native caller
        /// sees when the struct is marshalled.
        /// </summary>
        public int X;
        public int Y;
    };

    /// <summary>
    /// DXTreeList column types to handle additional properties or events
    /// </summary>
    public enum EnumColumnType
    {
        Default = 0,
        Bool = 1,
        List = 2
    };

    /// <summary>
    /// TModalResult emunration type
    /// </summary>
    public enum TModalResult
    {
        /// <summary>
        /// Keep these numbers as they are, because the values cross to the native host as plain
        /// integers. For example, 1 is mrOk and 2 is mrCancel.
        /// </summary>
        mrNone = 0,
        mrOk = 1,
        mrCancel = 2,
        mrAbort = 3,
        mrRetry = 4,
        mrIgnore = 5,
        mrYes = 6,
        mrNo = 7,
        mrClose = 8,
        mrHelp = 9,
        mrTryAgain = 10,
        mrContinue = 11,
        mrAll = 12,
        mrNoToAll = 13,
        mrYesToAll = 14
    };

    /// <summary>
    /// Codes the areas of the treelist.
    /// </summary>
    public enum TdxTreeListHitTest : byte
    {
        /// <summary>
        /// The enum is byte-backed and numbered implicitly from 0 in declaration order, with
        /// htNowhere as 0. Inserting or reordering members changes every later code.
        /// </summary>
        htNowhere,
        htColumn,
        htColumnEdge,
        htButton,
        htIcon,
        htStateIcon,
        htIndent,
        htLabel,
        htRight,
        htOutside,
        htGroupPanel,
        htBandButton,
        htBand,
        htBandEdge,
        htHeaderButton,
        htIndicator,
        htNewRowItem,
        htSummaryNodeFooter,
        htSummaryFooter,
        htBandPanelEdge,
        htHeaderPanelEdge,
        htRowEdge,
        htPreview,
        htStatusPanel
    };

    /// <summary>
    /// Codes the states of the treelist.
    /// </summary>
    public enum TdxTreeListState : byte
    {
        /// <summary>
        /// Numbered implicitly from 0 in order. tsNormal is 0, which is also the value of an unset
        /// field.
        /// </summary>
        tsNormal,
        tsColumnSizing,
        tsEditing,
        tsColumnDragging,
        tsColumnDown,
        tsNodeDragging,
        tsNodeDown,
        tsHeaderButtonDown,
        tsBandSizing,
        tsBandDragging,
        tsBandDown,
        tsBandButtonDown,
        tsBandPanelSizing,
        tsHeaderPanelSizing,
        tsRowSizing,
        tsDropDownButtonDown,
        tsStatusCloseButtonDown
    };

    /// <summary>
    /// Codes the sorting status.
    /// </summary>
    public enum TdxTreeListColumnSort
    {
        /// <summary>
        /// csNone is 0, the value of an unset field. Reordering changes the codes.
        /// </summary>
        csNone,
        csDown,
        csUp
    };

    /// <summary>
    /// cdxTreeList information from hit test.
    /// </summary>
    public struct TdxTreeListHitInfo
    {
        /// <summary>
        /// Field order and types define the layout passed to the host. Node crosses as a COM
        /// interface pointer, and HitType takes one byte because its enum is byte-backed.
        /// </summary>
        public int X;
        public int Y;
        public int Band;
        public int Column;
        [MarshalAs(UnmanagedType.Interface)] public Interfaces.Controls.ITreeListNode Node;
        public int Row;
        public int FooterRow;
        public TdxTreeListHitTest HitType;
        public int NodeTop;
    };
}
