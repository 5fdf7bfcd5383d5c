using System.Runtime.InteropServices;
using System.ComponentModel;
using System;

namespace PCB
{
    /// <summary>
    /// This dispatch-only interface binds each member by its DispId, so members can be reordered
    /// but their numbers must not change. The Get/Set pairs take the same argument types, so a
    /// value read can be written straight back. Export_ methods fill a ref string. Export and
    /// Import pairs come in general, layer and Version3 layer forms, and a string exported in one
    /// form should be imported through the matching form. The int layer arguments (argPL) are raw
    /// numbers, not IV7_Layer objects. Hidden members stay callable.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_OutputOptions : IPCB_AbstractOptions
    {
        // DispID: 505293
        [DispId(505293)]
        // return type: int
        int GetState_DrillGuideHoleSize();

        // DispID: 505294
        [DispId(505294)]
        // return type: int
        int GetState_DrillDrawSymbolSize();

        // DispID: 505295
        [DispId(505295)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_DrillSymbolKind();

        // DispID: 505296
        [DispId(505296)]
        bool GetState_MultiLayerOnPadMaster();

        // DispID: 505297
        [DispId(505297)]
        bool GetState_TopLayerOnPadMaster();

        // DispID: 505298
        [DispId(505298)]
        bool GetState_BottomLayerOnPadMaster();

        // DispID: 505299
        [DispId(505299)]
        bool GetState_IncludeViasInSolderMask();

        // DispID: 505300
        [DispId(505300)]
        bool GetState_IncludeUnconnectedPads();

        // DispID: 505301
        [DispId(505301)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool GetState_PlotLayer(int argPL);

        // DispID: 505302
        [DispId(505302)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool GetState_FlipLayer(int argPL);

        // DispID: 505303
        [DispId(505303)]
        // return type: void
        void SetState_DrillGuideHoleSize(int argValue);

        // DispID: 505304
        [DispId(505304)]
        // return type: void
        void SetState_DrillDrawSymbolSize(int argValue);

        // DispID: 505305
        [DispId(505305)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetState_DrillSymbolKind(int argValue);

        // DispID: 505306
        [DispId(505306)]
        // return type: void
        void SetState_MultiLayerOnPadMaster(bool argValue);

        // DispID: 505307
        [DispId(505307)]
        // return type: void
        void SetState_TopLayerOnPadMaster(bool argValue);

        // DispID: 505308
        [DispId(505308)]
        // return type: void
        void SetState_BottomLayerOnPadMaster(bool argValue);

        // DispID: 505309
        [DispId(505309)]
        // return type: void
        void SetState_IncludeViasInSolderMask(bool argValue);

        // DispID: 505310
        [DispId(505310)]
        // return type: void
        void SetState_IncludeUnconnectedPads(bool argValue);

        // DispID: 505311
        [DispId(505311)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetState_PlotLayer(int argPL, bool argValue);

        // DispID: 505312
        [DispId(505312)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetState_FlipLayer(int argPL, bool argValue);

        // DispID: 505313
        [DispId(505313)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void Import_FromParameters_GeneralOptions(int argDisplayUnit, string argParameters);

        // DispID: 505314
        [DispId(505314)]
        // return type: void
        void Import_FromParameters_LayerOptions(string argParameters);

        // DispID: 505315
        [DispId(505315)]
        // return type: void
        void Import_FromParameters_LayerOptions_Version3(string argParameters);

        // DispID: 505316
        [DispId(505316)]
        // return type: void
        void Export_ToParameters_GeneralOptions(ref string argParameters);

        // DispID: 505317
        [DispId(505317)]
        // return type: void
        void Export_ToParameters_LayerOptions(ref string argParameters);

        // DispID: 505318
        [DispId(505318)]
        // return type: void
        void Export_ToParameters_LayerOptions_Version3(ref string argParameters);

    }
}
