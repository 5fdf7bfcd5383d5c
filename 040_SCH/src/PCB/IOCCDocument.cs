/*
 * Wraps a 3D document that can load a STEP file and save to a file. Shapes are reached through
 * string labels. An IOCCDocument comes from IOccWrapper.CreateOccDocument. Its label lists arrive
 * as IPCB3D_StringList, and each label string can be passed to GetShapeByLabel or GetLabelName.
 * Every method returns an int and hands any result back through an out parameter.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IOCCDocument
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520173)]
        int GetShape(out IPCB3D_Shape argpResultShape);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520174)]
        int GetShapeByLabel(string arglabel_, out IPCB3D_Shape argpResultShape);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520175)]
        int GetShapeByLabelName(string arglabelName, out IPCB3D_Shape argpResultShape);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520176)]
        int GetFreeShapeLabels(out IPCB3D_StringList argpResultLabelList);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520177)]
        int GetTopLevelShapeLabels(out IPCB3D_StringList argpResutlLabelList);

        /// <summary>
        /// Turns a label string into its name. That name is the kind of input GetShapeByLabelName
        /// takes.
        /// </summary>
        [DispId(520178)]
        int GetLabelName(string arglabel_, out string arglabelName);

        [DispId(520179)]
        int LoadFromStep(string argfilename);

        [DispId(520180)]
        int SaveToFile(string argfilename);
    }
}
