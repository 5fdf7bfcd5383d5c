using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DXP;

namespace SCH
{
    // Description:  Interface to save a given component to the specified file ( Metafile type) 
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentMetafilePainter
    {
        // Description:  Set component properties 
        [DispId(502789)]
        void SetComponent(string argLibReference, string argLibraryPath);
        // Description:  Paints the given component and exports it to metafile(WMF), win clipboard or EMF file
        //                argFileName specifies whether it is a WMF, EMF or win clip board 
        
        //                argFileName = "WinClipBoard" implies the ower would like to copy the image
        //                to win clipboard
        //                if no exetension is given appending with ".EMF" is the default 
        [DispId(502790)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void DrawToMetafile(int argPartIndex, int argPaintColorMode, int argScaleMode, string argFileName);
    }
}
