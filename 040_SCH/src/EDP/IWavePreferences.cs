/*
 * Dispatch interface over waveform viewer preferences. Most settings come as a getter and a
 * matching Set method: fonts as strings, signal height as a byte, colours as ints and display
 * switches as bools. Named styles form an indexed list, where StyleCount bounds the index passed
 * to StyleName, StyleColor and StyleGroupColor, and IndexOfStyle maps a name back to an index.
 */
using System.Runtime.InteropServices;
using System;

namespace EDP
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-c000-000000000046")]
    public interface IWavePreferences
    {
        [DispId(501872)]
        string DefaultSignalFont();

        [DispId(501873)]
        string TimeFont();

        /// <summary>
        /// The height is a byte, so only 0 to 255 can be read here or passed to
        /// SetDefaultSignalHeight; an int cast to byte outside a checked context wraps, so 300
        /// becomes 44.
        /// </summary>
        [DispId(501874)]
        byte DefaultSignalHeight();

        [DispId(501875)]
        bool ValueColumn();

        /// <summary>
        /// Colours are plain ints here and on SetBackGroundColor and SetSimBGColor; this interface
        /// does not fix how a colour is packed.
        /// </summary>
        [DispId(501876)]
        int BackGroundColor();

        [DispId(501877)]
        int SimBGColor();

        [DispId(501878)]
        bool DrawHGridLines();

        [DispId(501879)]
        bool DrawVGridLines();

        [DispId(501880)]
        bool AllowGraphicalEdits();

        [DispId(501881)]
        bool DrawStripes();

        [DispId(501882)]
        bool SlopedWaveForms();

        [DispId(501883)]
        bool ExpandBusSignals();

        [DispId(501884)]
        void SetDefaultSignalFont(string argVal);

        [DispId(501885)]
        void SetTimeFont(string argVal);

        [DispId(501886)]
        void SetDefaultSignalHeight(byte argVal);

        [DispId(501887)]
        void SetValueColumn(bool argVal);

        [DispId(501888)]
        void SetBackGroundColor(int argVal);

        [DispId(501889)]
        void SetSimBGColor(int argVal);

        [DispId(501890)]
        void SetDrawHGridLines(bool argVal);

        [DispId(501891)]
        void SetDrawVGridLines(bool argVal);

        [DispId(501892)]
        void SetAllowGraphicalEdits(bool argVal);

        [DispId(501893)]
        void SetDrawStripes(bool argVal);

        [DispId(501894)]
        void SetSlopedWaveForms(bool argVal);

        [DispId(501895)]
        void SetExpandBusSignals(bool argVal);

        [DispId(501896)]
        string StyleName(int argi);

        [DispId(501897)]
        int StyleColor(int argi);

        [DispId(501898)]
        int StyleGroupColor(int argi);

        [DispId(501899)]
        int StyleCount();

        [DispId(501900)]
        int IndexOfStyle(string argName);
    }
}
