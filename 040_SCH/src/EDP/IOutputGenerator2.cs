/*
 * Adds two entry points under new DispIds. InitializeDotNet omits the callback-handle argument
 * that IOutputGenerator.Initialize takes. GeneratePageSetDotNet accepts the output values as an
 * object instead of a uint.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOutputGenerator2
    {
        [DispId(532427)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void InitializeDotNet(
            object argddress,
            object argProject,
            string argPredefinedOutput,
            string argDocumentPath);

        [DispId(532413)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GeneratePageSetDotNet(
            IInputValues argInputValues,
            IPageOptionsRecord argPageOptions,
            IPrinterOptionsRecord argPrinterOptions,
            object argOutputValues,
            object argPublisher);
    }
}
