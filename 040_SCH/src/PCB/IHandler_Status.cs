/*
 * A dispatch status handler with three separate text slots, a push and pop pair for them, and a
 * begin, increment and end sequence for percentage progress.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHandler_Status
    {
        [DispId(507016)]
        string Get_StatusText1();

        [DispId(507017)]
        string Get_StatusText2();

        [DispId(507018)]
        string Get_StatusText3();

        [DispId(507019)]
        void Set_StatusText1(
            string argValue);

        [DispId(507020)]
        void Set_StatusText2(
            string argValue);

        [DispId(507021)]
        void Set_StatusText3(
            string argValue);

        [DispId(507022)]
        void PushStatusText();

        [DispId(507023)]
        void PopStatusText();

        /// <summary>
        /// PercentBegin and PercentInc take int tick counts while PercentEnd takes none, so any
        /// running total across the three calls is held by the implementation.
        /// </summary>
        [DispId(507024)]
        void PercentBegin(
            int argTotalTicks);

        [DispId(507025)]
        void PercentInc(
            int argTicks);

        [DispId(507026)]
        void PercentEnd();

    }
}
