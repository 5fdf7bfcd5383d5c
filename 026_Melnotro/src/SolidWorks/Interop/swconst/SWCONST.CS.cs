/*
 * Enumerations that mirror host constants, each tagged with a Guid and a TypeIdentifier naming a
 * shared scope. This lets them match the host's enums by type equivalence, so every numeric value
 * must stay as written.
 */
namespace SolidWorks.Interop.swconst
{
    #region Enumerations

    [System.Runtime.InteropServices.Guid("C874EA3D-349C-45C3-907D-8D11D7160FEE"), System.Runtime.InteropServices.TypeIdentifier("4687F359-55D0-4CD3-B6CF-2EB42C11F989", "SolidWorks.Interop.swconst.swCurveTypes_e")]
    public enum swCurveTypes_e
    {
        /// <summary>
        /// There is no member for 3007, so (swCurveTypes_e)3007 is still a legal value but has no
        /// name, and a switch over this enum falls to its default branch for it.
        /// </summary>
        LINE_TYPE = 3001,
        CIRCLE_TYPE = 3002,
        ELLIPSE_TYPE = 3003,
        INTERSECTION_TYPE = 3004,
        BCURVE_TYPE = 3005,
        SPCURVE_TYPE = 3006,
        CONSTPARAM_TYPE = 3008,
        TRIMMED_TYPE = 3009,
    }

    [System.Runtime.InteropServices.Guid("55A9AAAE-97D1-4621-A5A9-21A67CDCE87A"), System.Runtime.InteropServices.TypeIdentifier("4687F359-55D0-4CD3-B6CF-2EB42C11F989", "SolidWorks.Interop.swconst.swDocumentTypes_e")]
    public enum swDocumentTypes_e
    {
        /// <summary>
        /// swDocNONE is 0, so a default-initialized swDocumentTypes_e reads as swDocNONE.
        /// </summary>
        swDocNONE = 0,
        swDocPART = 1,
        swDocASSEMBLY = 2,
        swDocDRAWING = 3,
        swDocSDM = 4,
    }

    [System.Runtime.InteropServices.Guid("EEC016C2-5477-4F1F-A924-BACA2F242D06"), System.Runtime.InteropServices.TypeIdentifier("4687F359-55D0-4CD3-B6CF-2EB42C11F989", "SolidWorks.Interop.swconst.swSaveAsmAsPartOptions_e")]
    public enum swSaveAsmAsPartOptions_e
    {
        /// <summary>
        /// Numbering starts at 1, so default(swSaveAsmAsPartOptions_e) is 0 and matches no named
        /// option.
        /// </summary>
        swSaveAsmAsPart_AllComponents = 1,
        swSaveAsmAsPart_ExteriorComponents = 2,
        swSaveAsmAsPart_ExteriorFaces = 3,
    }

    [System.Runtime.InteropServices.Guid("C1458726-C592-4374-8A4D-2B7D26283093"), System.Runtime.InteropServices.TypeIdentifier("4687F359-55D0-4CD3-B6CF-2EB42C11F989", "SolidWorks.Interop.swconst.swSketchSegments_e")]
    public enum swSketchSegments_e
    {
        /// <summary>
        /// Numbering starts at 0, so an uninitialized value reads as swSketchLINE and cannot be
        /// told apart from a real line by value alone.
        /// </summary>
        swSketchLINE = 0,
        swSketchARC = 1,
        swSketchELLIPSE = 2,
        swSketchSPLINE = 3,
        swSketchTEXT = 4,
        swSketchPARABOLA = 5,
    }
    #endregion
}
