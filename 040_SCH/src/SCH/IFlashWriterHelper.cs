/*
 * Typed wrappers over IFlashWriter: the data image and the callback objects are widened to object
 * before they are handed on. The supported-device list is cast back to DXP IStrings. The int
 * results of the write, compare and callback calls are returned as they are, without any
 * interpretation.
 */
using DXP;

namespace SCH;

public static class IFlashWriterHelper
{
	public static int WriteFlash(this IFlashWriter flashwriterIntf, uint argFlashMemorySpaceIndex, IDataChunkImageInterface argDataImageInterface, bool argEnableFilterFunction, bool argPreserveUnwrittenData, bool argResetDevice, bool argVerifyWrite)
	{
		object i = argDataImageInterface;
		return flashwriterIntf.WriteFlash(argFlashMemorySpaceIndex, i, argEnableFilterFunction, argPreserveUnwrittenData, argResetDevice, argVerifyWrite);
	}

	/// <summary>
	/// The flash address and byte count pass unchanged. They and the filter flag follow the image
	/// in the interface's parameter order.
	/// </summary>
	public static int CompareWithFlash(this IFlashWriter flashwriterIntf, uint argFlashMemorySpaceIndex, IDataChunkImageInterface argDataImageInterface, uint argFlashAddress, uint argCompareByteCount, bool argEnableFilterFunction)
	{
		object i = argDataImageInterface;
		return flashwriterIntf.CompareWithFlash(argFlashMemorySpaceIndex, i, argFlashAddress, argCompareByteCount, argEnableFilterFunction);
	}

	public static int SetCallbackInterface(this IFlashWriter flashwriterIntf, IFlashWriterCallback argCallBackInterface)
	{
		object i = argCallBackInterface;
		return flashwriterIntf.SetCallbackInterface(i);
	}

	/// <summary>
	/// Returns null when the internal list is null or is not an IStrings.
	/// </summary>
	public static IStrings GetSupportedDevicesList(this IFlashWriter flashwriterIntf)
	{
		return flashwriterIntf.Internal_GetSupportedDevicesList() as IStrings;
	}
}
