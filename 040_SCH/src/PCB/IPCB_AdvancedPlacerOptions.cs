/*
 * Extends IPCB_AbstractOptions with placer settings. There are two int clearances, four
 * VARIANT_BOOL switches (rotation, layer swap, advanced place and grouping) and two BSTR net
 * names, each with a matching getter and setter. Through inheritance the object also carries the
 * object ID and the parameter-string import and export members.
 */
using System;
using System.Runtime.InteropServices;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_AdvancedPlacerOptions : IPCB_AbstractOptions
    {
        /// <summary>
        /// The two clearances are plain ints, and no unit is declared for them.
        /// </summary>
        [DispId(505429), TypeLibFunc(1)]
        int GetState_PlaceLargeClear();

        [DispId(505430), TypeLibFunc(1)]
        int GetState_PlaceSmallClear();

        [DispId(505431), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetState_PlaceUseRotation();

        [DispId(505432), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetState_PlaceUseLayerSwap();

        /// <summary>
        /// The ADVPLACEROPTIONS_OPEN_OPTIONS_GROUP.TBSTR alias is type-library metadata only. The
        /// value still marshals as a BSTR on every getter and setter that carries it.
        /// </summary>
        [DispId(505433), TypeLibFunc(1)]
        [return: ComAliasName("ADVPLACEROPTIONS_OPEN_OPTIONS_GROUP.TBSTR")]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetState_PlaceByPassNet1();

        [DispId(505434), TypeLibFunc(1)]
        [return: ComAliasName("ADVPLACEROPTIONS_OPEN_OPTIONS_GROUP.TBSTR")]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetState_PlaceByPassNet2();

        [DispId(505435), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetState_PlaceUseAdvancedPlace();

        [DispId(505436), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetState_PlaceUseGrouping();

        [DispId(505437), TypeLibFunc(1)]
        void SetState_PlaceLargeClear(int argValue);

        [DispId(505438), TypeLibFunc(1)]
        void SetState_PlaceSmallClear(int argValue);

        /// <summary>
        /// VARIANT_BOOL uses -1 for true and 0 for false. The marshaller converts both ways, so
        /// callers pass a plain bool.
        /// </summary>
        [DispId(505439), TypeLibFunc(1)]
        void SetState_PlaceUseRotation([MarshalAs(UnmanagedType.VariantBool)] bool argValue);

        [DispId(505440), TypeLibFunc(1)]
        void SetState_PlaceUseLayerSwap([MarshalAs(UnmanagedType.VariantBool)] bool argValue);

        [DispId(505441), TypeLibFunc(1)]
        void SetState_PlaceByPassNet1([ComAliasName("ADVPLACEROPTIONS_OPEN_OPTIONS_GROUP.TBSTR")][In][MarshalAs(UnmanagedType.BStr)] string argValue);

        [DispId(505442), TypeLibFunc(1)]
        void SetState_PlaceByPassNet2([ComAliasName("ADVPLACEROPTIONS_OPEN_OPTIONS_GROUP.TBSTR")][In][MarshalAs(UnmanagedType.BStr)] string argValue);

        [DispId(505443), TypeLibFunc(1)]
        void SetState_PlaceUseAdvancedPlace([MarshalAs(UnmanagedType.VariantBool)] bool argValue);

        [DispId(505444), TypeLibFunc(1)]
        void SetState_PlaceUseGrouping([MarshalAs(UnmanagedType.VariantBool)] bool argValue);
    }
}
