/*
 * Typed wrappers over a text object. Enum-valued settings, including inverted TrueType
 * justification, multiline auto position, barcode kind, barcode render mode, text kind and border
 * space type, convert to and from int. Geometry calls return the rotation handle as a new
 * CoordPoint, TrueType outlines as IPCB_GeometricPolygon and strokes as IPCB_StrokeArray. Those
 * interface results are downcast with as, giving null on a mismatch.
 */
namespace PCB;
using System.Windows.Forms;


using DXP;
public static class IPCB_TextHelper
{
    public static CoordPoint RotationHandle (this IPCB_Text pcb_textIntf)
    {
        // A new CoordPoint is built on each call around the as-cast ICoordPoint result.
        return new CoordPoint((object)pcb_textIntf.Internal_RotationHandle ()as ICoordPoint );
    }

    public static IPCB_GeometricPolygon GetTrueTypeTextOutlineGeometricPolygon (this IPCB_Text pcb_textIntf)
    {
        // Returns the outline of the object's own text; the _1 overload below builds one from a
        // given string instead.
        return pcb_textIntf.Internal_GetTrueTypeTextOutlineGeometricPolygon (  ) as IPCB_GeometricPolygon ;
    }

    public static TTextAutoposition GetState_TTFInvertedTextJustify (this IPCB_Text pcb_textIntf)
    {
        // TTFInvertedTextJustify and MultilineTextAutoPosition both use TTextAutoposition, each
        // cast from the interface int without validation.
        return (TTextAutoposition) pcb_textIntf.Internal_GetState_TTFInvertedTextJustify (  );
    }

    public static void SetState_TTFInvertedTextJustify (this IPCB_Text pcb_textIntf, TTextAutoposition argValue)
    {
        int i = (int) argValue;
        pcb_textIntf.SetState_TTFInvertedTextJustify ( i) ;
    }

    public static TBarcodeKind GetState_BarCodeKind (this IPCB_Text pcb_textIntf)
    {
        // The barcode kind and render mode are separate settings, each with its own getter and
        // setter pair.
        return (TBarcodeKind) pcb_textIntf.Internal_GetState_BarCodeKind (  );
    }

    public static TBarcodeRenderMode GetState_BarCodeRenderMode (this IPCB_Text pcb_textIntf)
    {
        return (TBarcodeRenderMode) pcb_textIntf.Internal_GetState_BarCodeRenderMode (  );
    }

    public static TTextKind GetState_TextKind (this IPCB_Text pcb_textIntf)
    {
        return (TTextKind) pcb_textIntf.Internal_GetState_TextKind (  );
    }

    public static void SetState_BarCodeKind (this IPCB_Text pcb_textIntf, TBarcodeKind argValue)
    {
        int i = (int) argValue;
        pcb_textIntf.SetState_BarCodeKind ( i) ;
    }

    public static void SetState_BarCodeRenderMode (this IPCB_Text pcb_textIntf, TBarcodeRenderMode argValue)
    {
        int i = (int) argValue;
        pcb_textIntf.SetState_BarCodeRenderMode ( i) ;
    }

    public static void SetState_TextKind (this IPCB_Text pcb_textIntf, TTextKind argValue)
    {
        int i = (int) argValue;
        pcb_textIntf.SetState_TextKind ( i) ;
    }

    public static IPCB_GeometricPolygon GetTrueTypeTextOutlineGeometricPolygon_1 (this IPCB_Text pcb_textIntf, string argText)
    {
        // The string is passed through unchanged, with no null or empty check here.
        return pcb_textIntf.Internal_GetTrueTypeTextOutlineGeometricPolygon_1 ( argText) as IPCB_GeometricPolygon ;
    }

    public static IPCB_StrokeArray ConvertToStrokeArray (this IPCB_Text pcb_textIntf)
    {
        // Returns null if the interface result is not an IPCB_StrokeArray.
        return pcb_textIntf.Internal_ConvertToStrokeArray (  ) as IPCB_StrokeArray ;
    }

    public static TTextAutoposition GetState_MultilineTextAutoPosition (this IPCB_Text pcb_textIntf)
    {
        return (TTextAutoposition) pcb_textIntf.Internal_GetState_MultilineTextAutoPosition (  );
    }

    public static void SetState_MultilineTextAutoPosition (this IPCB_Text pcb_textIntf, TTextAutoposition argutoPosition)
    {
        // Converts the enum to its int value before the call, like the other setters.
        int i = (int) argutoPosition;
        pcb_textIntf.SetState_MultilineTextAutoPosition ( i) ;
    }

    public static TTextBorderSpaceType GetState_BorderSpaceType (this IPCB_Text pcb_textIntf)
    {
        // The border space type is cast from the interface int with no range check.
        return (TTextBorderSpaceType) pcb_textIntf.Internal_GetState_BorderSpaceType (  );
    }

    public static void SetState_BorderSpaceType (this IPCB_Text pcb_textIntf, TTextBorderSpaceType argValue)
    {
        int i = (int) argValue;
        pcb_textIntf.SetState_BorderSpaceType ( i) ;
    }
}
