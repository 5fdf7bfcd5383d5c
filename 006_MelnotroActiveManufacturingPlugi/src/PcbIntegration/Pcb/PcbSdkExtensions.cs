// Written for this part: host SDK helpers the PCB integration calls and no part declared (040 holds the
// interfaces): the layer-stack manager's collections as sequences, and the manufacturing-info task as a Task.
namespace PCB
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Threading.Tasks;

    public static class AmfPcbSdkExtensions
    {
        public static IEnumerable<ILsmSdkLayerStack> AsEnumerable(this ILsmSdkLayerStackCollection collection)
        {
            for (var i = 0; i < collection.GetCount(); i++)
            {
                yield return (ILsmSdkLayerStack)collection.Internal_GetItem(i);
            }
        }

        public static IEnumerable<ILsmSdkLayer> AsEnumerable(this ILsmSdkLayerCollection collection)
        {
            for (var i = 0; i < collection.GetCount(); i++)
            {
                yield return (ILsmSdkLayer)collection.Internal_GetItem(i);
            }
        }

        /// <summary>
        /// Runs the host's manufacturing-info task; the task ends with the info the host completes it with,
        /// or with the error it reports.
        /// </summary>
        public static Task<IPCB_ManufacturingInfo> RunTask(this IPCB_AsyncTask asyncTask)
        {
            var callback = new CompleteCallback();
            asyncTask.SetOnComplete(callback);
            asyncTask.Run();
            return callback.Completion.Task;
        }

        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.AutoDispatch)]
        private sealed class CompleteCallback : IPCB_AsyncCompleteCallback
        {
            public TaskCompletionSource<IPCB_ManufacturingInfo> Completion { get; } = new TaskCompletionSource<IPCB_ManufacturingInfo>();

            public void AsyncComplete(object argManufacturingInfo)
            {
                Completion.TrySetResult(argManufacturingInfo as IPCB_ManufacturingInfo);
            }

            public void AsyncError(string argErrorMessage, string argCallStack)
            {
                Completion.TrySetException(new Exception(argErrorMessage + Environment.NewLine + argCallStack));
            }
        }
    }
}
