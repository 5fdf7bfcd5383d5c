/*
 * Declares a dispatch interface, extending IPCB_AbstractOptions, that reads and writes Gerber
 * output settings through paired GetState_ and SetState_ calls. Every setting has one getter and
 * one setter with the same value type: flags are bool, sizes, tolerances, units and decimals are
 * int, and the aperture table is a string. All getters come first and all setters follow in the
 * same order. As a result, each setter's DispId is its getter's plus eighteen; for example,
 * SortOutput is 505323 for the getter and 505341 for the setter.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_GerberOptions : IPCB_AbstractOptions
    {
        /// <summary>
        /// Calls go through IDispatch by DispId, so the number on each member, not its name or
        /// position, selects the routine the host runs. Renumbering one member would send calls to
        /// a different setting.
        /// </summary>
        [DispId(505323)]
        bool GetState_SortOutput();
        [DispId(505324)]
        bool GetState_UseSoftwareArcs();
        [DispId(505325)]
        bool GetState_CenterPhotoPlots();
        [DispId(505326)]
        bool GetState_EmbedApertures();
        [DispId(505327)]
        bool GetState_Panelize();
        [DispId(505328)]
        bool GetState_G54();
        [DispId(505329)]
        int GetState_PlusTol();
        [DispId(505330)]
        int GetState_MinusTol();
        [DispId(505331)]
        int GetState_FilmSizeX();
        [DispId(505332)]
        int GetState_FilmSizeY();
        [DispId(505333)]
        int GetState_BorderSize();
        [DispId(505334)]
        string GetState_AptTable();
        [DispId(505335)]
        int GetState_MaxAperSize();
        [DispId(505336)]
        bool GetState_ReliefShapesAllowed();
        [DispId(505337)]
        bool GetState_PadsFlashOnly();
        [DispId(505338)]
        int GetState_GerberUnits();
        [DispId(505339)]
        int GetState_GerberDecs();
        [DispId(505340)]
        bool GetState_FlashAllFills();
        [DispId(505341)]
        void SetState_SortOutput(
            bool argValue);
        [DispId(505342)]
        void SetState_UseSoftwareArcs(
            bool argValue);
        [DispId(505343)]
        void SetState_CenterPhotoPlots(
            bool argValue);
        [DispId(505344)]
        void SetState_EmbedApertures(
            bool argValue);
        [DispId(505345)]
        void SetState_Panelize(
            bool argValue);
        [DispId(505346)]
        void SetState_G54(
            bool argValue);
        [DispId(505347)]
        void SetState_PlusTol(
            int argValue);
        [DispId(505348)]
        void SetState_MinusTol(
            int argValue);
        [DispId(505349)]
        void SetState_FilmSizeX(
            int argValue);
        [DispId(505350)]
        void SetState_FilmSizeY(
            int argValue);
        [DispId(505351)]
        void SetState_BorderSize(
            int argValue);
        /// <summary>
        /// AptTable is the only string-valued setting; the other seventeen are bool or int.
        /// </summary>
        [DispId(505352)]
        void SetState_AptTable(
            string argValue);
        [DispId(505353)]
        void SetState_MaxAperSize(
            int argValue);
        [DispId(505354)]
        void SetState_ReliefShapesAllowed(
            bool argValue);
        [DispId(505355)]
        void SetState_PadsFlashOnly(
            bool argValue);
        /// <summary>
        /// Units and decimal places cross as plain ints, and nothing in this interface limits their
        /// range.
        /// </summary>
        [DispId(505356)]
        void SetState_GerberUnits(
            int argValue);
        [DispId(505357)]
        void SetState_GerberDecs(
            int argValue);
        [DispId(505358)]
        void SetState_FlashAllFills(
            bool argValue);

    }
}
