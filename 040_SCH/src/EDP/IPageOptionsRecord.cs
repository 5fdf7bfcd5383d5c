/*
 * Declares a read-only dispatch view of page and print options, in which every member is an
 * argument-free getter. Centering and skip-color-check come back as bools, and print scale and X/Y
 * correction as doubles. Scale mode and print kind are enums, and offsets, border, orientation,
 * paper, quality, media and dither settings are ints.
 */
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPageOptionsRecord
    {
        /// <summary>
        /// DispIds step by two from 507931 to 507967 and then from 510121, so the odd-offset
        /// numbers in between are not used by this interface.
        /// </summary>
        [DispId(507931)]
        bool GetCenterHorizontal();

        [DispId(507933)]
        bool GetCenterVertical();

        [DispId(507935)]
        double GetPrintScale();

        [DispId(507937)]
        double GetXCorrection();

        [DispId(507939)]
        double GetYCorrection();

        [DispId(507941)]
        TPrintScaleMode GetPrintScaleMode();

        [DispId(507943)]
        TPrintKind GetPrintKind();

        [DispId(507945)]
        int GetLeftOffset();

        [DispId(507947)]
        int GetBottomOffset();

        [DispId(507949)]
        int GetBorderSize();

        [DispId(507951)]
        int GetOrientation();

        [DispId(507953)]
        int GetPaperLength();

        [DispId(507955)]
        int GetPaperWidth();

        [DispId(507957)]
        int GetPaperSource();

        /// <summary>
        /// GetScale returns an int and is a separate member from GetPrintScale, which returns a
        /// double.
        /// </summary>
        [DispId(507959)]
        int GetScale();

        [DispId(507961)]
        int GetPrintQuality();

        [DispId(507963)]
        int GetMediaType();

        [DispId(507965)]
        int GetDitherType();

        [DispId(507967)]
        bool GetSkipColorCheck();

        [DispId(510121)]
        int GetPaperIndex();

        [DispId(510123)]
        bool GetPaperIndexUnknown();
    }
}
