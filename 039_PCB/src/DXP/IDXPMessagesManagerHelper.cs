/*
 * Typed front end for the messages manager. It narrows untyped internal results to message item
 * interfaces, turns the integer error level into TErrorLevel, and passes a details object through
 * as Object.
 */
using Melnotro;
using System;

namespace DXP
{
	public static class IDXPMessagesManagerHelper
	{
		public static IDXPMessageItem Messages(this IDXPMessagesManager dxpmessagesmanagerIntf, int argIndex)
		{
			Object result = dxpmessagesmanagerIntf.Internal_Messages(argIndex);

			return ((result) as IDXPMessageItem);
		}

		public static TErrorLevel GetMaxErrorLevel(this IDXPMessagesManager dxpmessagesmanagerIntf)
		{
			int result = dxpmessagesmanagerIntf.Internal_GetMaxErrorLevel();
			// The integer is cast straight to the enum without a range check, so a value outside
			// TErrorLevel's members still yields an enum value and no error.
			return (TErrorLevel)(result);
		}

		public static void AddMessage2(this IDXPMessagesManager dxpmessagesmanagerIntf, String argMessageClass, String argMessageText, String argMessageSource, String argMessageDocument, String argMessageCallBackProcess, String argMessageCallBackParameters, int argImageIndex, bool argReplaceLastMessageIfSameClass, String argMessageCallBackProcess2, String argMessageCallBackParameters2, IDXPMessageItemDetails argDetails)
		{
			// Only the details argument needs converting; every other argument passes through
			// unchanged and in the same order.
			Object argDetailsObject = ((Object) argDetails);
			dxpmessagesmanagerIntf.AddMessage2(argMessageClass,argMessageText,argMessageSource,argMessageDocument,argMessageCallBackProcess,argMessageCallBackParameters,argImageIndex,argReplaceLastMessageIfSameClass,argMessageCallBackProcess2,argMessageCallBackParameters2,argDetailsObject);
		}
	}
}
