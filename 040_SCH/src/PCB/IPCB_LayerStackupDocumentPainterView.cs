using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// The same shared IDispatch Guid is used here, so only the DispId values identify the calls.
    /// The document to paint has to be supplied through SetState_DocumentToPaint before Refresh has
    /// anything to draw.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LayerStackupDocumentPainterView
    {
        /// <summary>
        ///  Procedure:  used internally to supply the server document to the PainterView .
        /// </summary>
        [DispId(513615)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_DocumentToPaint(
            object argDocument);

        /// <summary>
        ///  Procedure: Refresh the layer stackup chart.
        /// </summary>
        [DispId(513616)]
        void Refresh();
    }
}
