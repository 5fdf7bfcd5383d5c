/*
 * Declares one hidden dispatch member that takes the same input, page and printer option records
 * as GeneratePageSet, without the output values or publisher, and returns a bool.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOutputGeneratorPrepare
    {
        [DispId(515591)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool GeneratePageSetPrepare(
            IInputValues argInputValues,
            IPageOptionsRecord argPageOptions,
            IPrinterOptionsRecord argPrinterOptions);
    }
}
