/*
 * Extension methods on IFlashWriter accept typed data image and callback interfaces, pass them on
 * as object references and return the writer's Int32 status codes untouched.
 * GetSupportedDevicesList instead narrows the returned object to IStrings and gives null when it
 * is not one.
 */
using DXP;

namespace SCH
{
    /// <summary>
    /// GLOBALHELPERSTART
    /// </summary>
    public static class IFlashWriterHelper
    {
        /// <summary>
        /// The memory space index and all four Boolean options go through in the order received.
        /// Because they share a type, swapping two of the Booleans at the call site would still
        /// compile and reach the writer.
        /// </summary>
        public static System.Int32 WriteFlash(this IFlashWriter flashwriterIntf, System.UInt32 argFlashMemorySpaceIndex, IDataChunkImageInterface argDataImageInterface, System.Boolean argEnableFilterFunction, System.Boolean argPreserveUnwrittenData, System.Boolean argResetDevice, System.Boolean argVerifyWrite)
        {
            object _argDataImageInterface = (object)argDataImageInterface;
            System.Int32 Result = flashwriterIntf.WriteFlash(argFlashMemorySpaceIndex, _argDataImageInterface, argEnableFilterFunction, argPreserveUnwrittenData, argResetDevice, argVerifyWrite);
            return Result;
        }

        public static System.Int32 CompareWithFlash(this IFlashWriter flashwriterIntf, System.UInt32 argFlashMemorySpaceIndex, IDataChunkImageInterface argDataImageInterface, System.UInt32 argFlashAddress, System.UInt32 argCompareByteCount, System.Boolean argEnableFilterFunction)
        {
            object _argDataImageInterface = (object)argDataImageInterface;
            // The address and byte count are UInt32, so neither can be negative; both are
            // forwarded without any range check.
            System.Int32 Result = flashwriterIntf.CompareWithFlash(argFlashMemorySpaceIndex, _argDataImageInterface, argFlashAddress, argCompareByteCount, argEnableFilterFunction);
            return Result;
        }

        public static System.Int32 SetCallbackInterface(this IFlashWriter flashwriterIntf, IFlashWriterCallback argCallBackInterface)
        {
            object _argCallBackInterface = (object)argCallBackInterface;
            System.Int32 Result = flashwriterIntf.SetCallbackInterface(_argCallBackInterface);
            return Result;
        }

        public static IStrings GetSupportedDevicesList(this IFlashWriter flashwriterIntf)
        {
            object obj = flashwriterIntf.Internal_GetSupportedDevicesList();
            return obj as IStrings;
        }
    }
    /// <summary>
    /// GLOBALHELPEREND
    /// </summary>
}
