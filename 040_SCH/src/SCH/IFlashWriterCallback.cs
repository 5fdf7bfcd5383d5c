/*
 * Callback interface that takes progress as a percent-done int and answers a bool on whether to
 * abort.
 */
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IFlashWriterCallback
{
    [DispId(508715)]
    void OnFlashWriter_ProgressUpdate(int argPercentDone);

    [DispId(508716)]
    bool OnFlashWriter_Abort();
}
