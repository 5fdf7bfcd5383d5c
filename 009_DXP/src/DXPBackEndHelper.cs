/*
 * Packs sets of small integer or enum values into eight 32-bit words (256 bits) so they can cross
 * a COM boundary, and unpacks them again. It also adds extension methods that let managed callers
 * pass and receive typed interfaces where the underlying interface methods take or return Object.
 * SetHelper converts between a HashSet and a GenericSet mask, and TransportSet wraps a GenericSet
 * as an ITransportSet whose GetData and SetData copy the eight words out and in. The helper
 * classes cast typed arguments to Object and enum arguments to Int32 before forwarding. Object
 * results are turned back into typed interfaces with `as`, which gives null when the type does not
 * match.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;


namespace DXP
{
	#region Generic Set Type
	// This type is COM incompatible and for internal DXP managed code use.
	[ComVisible(false)]
	public sealed class SetHelper<T>
	{
		// Construct a Set by merging the 1D Bit array into a Tuple
		public static HashSet<T> GetEnumSet(ITransportSet argVal, Int32 argCount)
		{
			HashSet<T> setVal = new HashSet<T>();
			// A null transport gives an empty set rather than an exception.
			if (argVal == null)
				return setVal;

			// Bit i of the set lives in word i / 32 at bit position i % 32. The eight words
			// therefore cover values 0 to 255, and argCount must not exceed 256 or the lookup
			// below runs past the array.
			Int32[] maskVal = new Int32[8];
			argVal.GetData(out maskVal[0], out maskVal[1],
						   out maskVal[2], out maskVal[3],
						   out maskVal[4], out maskVal[5],
						   out maskVal[6], out maskVal[7]);

			// Only the first argCount bits are scanned, and set bits above that are ignored. For
			// example, with word 1 equal to 32 and argCount 40, i = 37 maps to word 1, bit 5 (1 <<
			// 5 = 32), so 37 is added.
			for (Int32 i = 0; (i < argCount); i++)
			{
				// The boxed int is unboxed as T. This succeeds only when T is Int32 or an enum
				// whose underlying type is Int32; otherwise an InvalidCastException is thrown.
				if ((maskVal[i / 32] & (1 << (i % 32))) != 0)
					setVal.Add((T)(Object)i);
			}
			return setVal;
		}

		// This is the reverse. Convert the enumerated set
		// into the data type used by ITransportSet
		public static GenericSet GetSetMask(HashSet<T> argSetVal, Int32 argCount)
		{
			GenericSet maskVal = new GenericSet();
			foreach (T elemVal in argSetVal)
			{
				// Each element's numeric value picks its word and bit. Values of 256 or more give
				// a word index past the eight-word array and throw IndexOutOfRangeException.
				int Index = (Int32)(Object)elemVal;
				// Setting bit 31 sets the sign bit, so a word may be negative; it is still handled
				// purely as a bit pattern.
				maskVal.Mask[Index / 32] |= ((Int32)1 << (Index % 32));
			}
			return maskVal;
		}
	}

	/// <summary>
	/// A fixed eight-word bit store that starts all zero. Mask returns the live array, so writes
	/// through it change this instance.
	/// </summary>
	public sealed class GenericSet
	{
		// max 256 types supported
		public Int32[] Mask { get { return maskData; } }
		private Int32[] maskData = new Int32[8];
	}
	#endregion

	#region Generic transport mechanisms
	// This is the COM transport type supporting Tuples
	// Note: Do not change the ordering of the methods in this class
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class TransportSet : ITransportSet
    {
		/// <summary>
		/// The GenericSet is kept by reference, so SetData writes into the same instance the caller
		/// passed in. A null argument makes GetData and SetData throw NullReferenceException.
		/// </summary>
		public TransportSet(GenericSet value)
        {
			Mask = value;
		}

		private GenericSet maskData;
		protected GenericSet Mask
        {
			get
			{
				return maskData;
			}
			set
			{
				maskData = value;
			}
		}

		[DispId(1)]
		public void GetData(out Int32 d0, out Int32 d1, out Int32 d2, out Int32 d3, out Int32 d4, out Int32 d5, out Int32 d6, out Int32 d7)
		{
			// Words go out in order d0 to d7, matching the word index, so bit i of the set is bit
			// i % 32 of argument d(i / 32).
			d0 = Mask.Mask[0];
			d1 = Mask.Mask[1];
			d2 = Mask.Mask[2];
			d3 = Mask.Mask[3];
			d4 = Mask.Mask[4];
			d5 = Mask.Mask[5];
			d6 = Mask.Mask[6];
			d7 = Mask.Mask[7];
		}

		[DispId(2)]
		public void SetData(Int32 d0, Int32 d1, Int32 d2, Int32 d3, Int32 d4, Int32 d5, Int32 d6, Int32 d7)
		{
			Mask.Mask[0] = d0;
			Mask.Mask[1] = d1;
			Mask.Mask[2] = d2;
			Mask.Mask[3] = d3;
			Mask.Mask[4] = d4;
			Mask.Mask[5] = d5;
			Mask.Mask[6] = d6;
			Mask.Mask[7] = d7;
		}

		#endregion
	}

	#region Interface Helpers

	#region IDragDropTarget Helper
	public static class IDragDropTargetHelper
	{
		/// <summary>
		/// Each forwarder passes its typed argument on as Object, which is the parameter type the
		/// interface method takes.
		/// </summary>
		public static void HandleDragOver(this IDragDropTarget dragdroptargetIntf, IDragDropObject argDragDropInfo)
		{
			var argDragDropInfo_ = argDragDropInfo;
			dragdroptargetIntf.HandleDragOver((Object)argDragDropInfo_);
		}
		public static void HandleDragDrop(this IDragDropTarget dragdroptargetIntf, IDragDropObject argDragDropInfo)
		{
			var argDragDropInfo_ = argDragDropInfo;
			dragdroptargetIntf.HandleDragDrop((Object)argDragDropInfo_);
		}
		public static void HandleDragEnter(this IDragDropTarget dragdroptargetIntf, IDragDropObject argDragDropInfo)
		{
			var argDragDropInfo_ = argDragDropInfo;
			dragdroptargetIntf.HandleDragEnter((Object)argDragDropInfo_);
		}
		public static void HandleDragLeave(this IDragDropTarget dragdroptargetIntf, IDragDropObject argDragDropInfo)
		{
			var argDragDropInfo_ = argDragDropInfo;
			dragdroptargetIntf.HandleDragLeave((Object)argDragDropInfo_);
		}

		public static bool HandleKeyPress(this IDragDropTarget dragdroptargetIntf, IDragDropObject argDragDropInfo, Int32 argKey, TShiftStateSet argShift)
		{
			var argDragDropInfo_ = argDragDropInfo;
			// The shift-state set is packed into a 256-bit mask and wrapped in a TransportSet, so
			// it crosses the interface as an ITransportSet that the receiver reads back with
			// GetData.
			ITransportSet argShift_UD = new TransportSet(DXP.SetHelper<TShiftState>.GetSetMask(argShift, 9));

			var ReturnVar = dragdroptargetIntf.HandleKeyPress((Object)argDragDropInfo_, argKey, argShift_UD);
			return ReturnVar;
		}

		public static void HandleDragPaint(this IDragDropTarget dragdroptargetIntf, IDragDropObject argDragDropInfo, TagMSG argMsg)
		{
			var argDragDropInfo_ = argDragDropInfo;
			var argMsg_ = argMsg;
			// The message is cast explicitly to ItagMSG, so a value that does not implement that
			// interface throws InvalidCastException here.
			dragdroptargetIntf.HandleDragPaint((Object)argDragDropInfo_, (ItagMSG)argMsg_);
		}
	}
	#endregion IDragDropTarget Helper


	#region IExternalForm Helper
	public static class IExternalFormHelper
	{
		public static void SetParentWindow(this IExternalForm externalformIntf, IExternalFormHolder argParentWindow)
		{
			var argParentWindow_ = argParentWindow;
			externalformIntf.SetParentWindow((Object)argParentWindow_);
		}
	}
	#endregion


	#region IServerView Helper
	public static class IServerViewHelper
	{
		public static void ReceiveNotification(this IServerView serverviewIntf, INotification argNotification)
		{
			var argNotification_ = argNotification;
			serverviewIntf.ReceiveNotification((Object)argNotification_);
		}
	}
	#endregion


	#region INavigationProvider Helper
	public static class INavigationProviderHelper
	{
		/// <summary>
		/// Only the source view is converted to Object; the two target views come back directly
		/// through the out parameters.
		/// </summary>
		public static bool NavigateTo(this INavigationProvider navigationproviderIntf, String argProtocol,
					String argTarget, String argParameters, IExternalForm argSourceView,
					out IExternalForm argTargetView, out IExternalForm argTargetHeaderView)
		{
			var argSourceView_ = argSourceView;
			var ReturnVar =
			navigationproviderIntf.NavigateTo(
				argProtocol,
				argTarget,
				argParameters,
				(Object)argSourceView_,
				out argTargetView,
				out argTargetHeaderView);
			return ReturnVar;
		}
	}
	#endregion
	#region IServerDocument Helper
	public static class IServerDocumentHelper
	{
		public static void AddView(this IServerDocument serverdocumentIntf, IServerDocumentView argView)
		{
			var argView_ = argView;
			serverdocumentIntf.AddView((Object)argView_);
		}
		/// <summary>
		/// The Internal_ methods return Object, and the `as` casts in these getters turn a result
		/// of any other type into null instead of throwing.
		/// </summary>
		public static IServerModule GetServerModule(this IServerDocument serverdocumentIntf)
		{
			var ReturnVar = serverdocumentIntf.Internal_GetServerModule();
			return ReturnVar as IServerModule;
		}
		public static IServerDocumentView GetView(this IServerDocument serverdocumentIntf, Int32 argIndex)
		{
			var ReturnVar = serverdocumentIntf.Internal_GetView(argIndex);
			return ReturnVar as IServerDocumentView;
		}
		public static IServerDocumentView GetViewByName(this IServerDocument serverdocumentIntf, String argViewName)
		{
			var ReturnVar = serverdocumentIntf.Internal_GetViewByName(argViewName);
			return ReturnVar as IServerDocumentView;
		}
		public static void NotifyViews(this IServerDocument serverdocumentIntf, INotification argNotification)
		{
			var argNotification_ = argNotification;
			serverdocumentIntf.NotifyViews((Object)argNotification_);
		}
		public static bool WarnIfOwnedByOther(this IServerDocument serverdocumentIntf, TFileOwnershipWarningLevel argWarningLevel)
		{
			// Enum arguments cross the interface as their Int32 value, and ServerDocumnet casts
			// them back to the enum on the receiving side.
			var argWarningLevel_UI = (Int32)argWarningLevel;
			var ReturnVar = serverdocumentIntf.WarnIfOwnedByOther(argWarningLevel_UI);
			return ReturnVar;
		}

		public static bool CreateSnippetFile(this IServerDocument serverdocumentIntf, IServerDocumentView argView, String argSnippetFilePath, TSnippetCreationMode argMode, bool argContextSensitive)
		{
			var argView_ = argView;
			var argMode_UI = (Int32)argMode;
			var ReturnVar = serverdocumentIntf.CreateSnippetFile((Object)argView_, argSnippetFilePath, argMode_UI, argContextSensitive);
			return ReturnVar;
		}
		public static IServerDocumentView GetSnippetView(this IServerDocument serverdocumentIntf)
		{
			var ReturnVar = serverdocumentIntf.Internal_GetSnippetView();
			return ReturnVar as IServerDocumentView;
		}
		public static void PlaceSnippet(this IServerDocument serverdocumentIntf, String argSnippetAddress, IServerDocumentView argView)
		{
			var argView_ = argView;
			serverdocumentIntf.PlaceSnippet(argSnippetAddress, (Object)argView_);
		}
		public static bool CanCreateSnippet(this IServerDocument serverdocumentIntf, IServerDocumentView argView, TSnippetCreationMode argMode, bool argContextSensitive)
		{
			var argView_ = argView;
			var argMode_UI = (Int32)argMode;
			var ReturnVar = serverdocumentIntf.CanCreateSnippet((Object)argView_, argMode_UI, argContextSensitive);
			return ReturnVar;
		}
	}
	#endregion
	#region IServerDocumentView Helper
	public static class IServerDocumentViewHelper
	{
		/// <summary>
		/// Returns null when the owner object is not an IServerDocument.
		/// </summary>
		public static IServerDocument GetOwnerDocument(this IServerDocumentView serverdocumentviewIntf)
		{
			var ReturnVar = serverdocumentviewIntf.Internal_GetOwnerDocument();
			return ReturnVar as IServerDocument;
		}
	}
	#endregion
	#endregion
}
