/*
 * Converts sets of small integer or enum values between HashSet<T> and a 256-bit mask held in
 * eight ints, which is how sets cross COM through ITransportSet's eight-argument GetData and
 * SetData. GenericSet owns the array, TransportSet wraps one for COM, and SetHelper<T> packs and
 * unpacks the bits. The remaining static classes are extension methods that up-cast typed
 * arguments to Object, enums to int and sets to TransportSet before calling the Object-typed
 * interface methods. Object results are cast back with as, which gives null for any other type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DXP
{    
    /// <summary>
    /// Eight 32-bit words give 256 bits; value n lives in word n/32 at bit n%32.
    /// </summary>
    public sealed class GenericSet
    {
        /// <summary>
        /// Starts all zero, so a fresh GenericSet represents the empty set; Mask returns this same
        /// array, and writes through it change the set.
        /// </summary>
        int[] maskData = new int[8];
        
        public GenericSet()
        { }
                
        //This property cannot be autodispatched because of to the type of return value.
        public int[] Mask { get { return maskData; } }
    };
    
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class TransportSet : ITransportSet
    {
        /// <summary>
        /// Held by reference, so SetData writes into the array that the code that created the
        /// GenericSet still holds. A null mask makes GetData and SetData throw
        /// NullReferenceException.
        /// </summary>
        private GenericSet maskData = null;
        
        public TransportSet(GenericSet value)
        {
            Mask = value;
        }
        
        protected GenericSet Mask  
        {
            get { return maskData; }
            set { maskData = value; }
        }

        [DispId(1)]
        public void GetData(out int d0, out int d1, out int d2, out int d3, out int d4, out int d5, out int d6, out int d7)
        {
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
        public void SetData(int d0, int d1, int d2, int d3, int d4, int d5, int d6, int d7)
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
    };
    
    [ComVisible(false)]
    public sealed class SetHelper<T>
    {
        /// <summary>
        /// A null transport yields an empty set. Otherwise the eight words are fetched, and each of
        /// bits 0 to argCount-1 that is set adds its index cast to T. For example, word 0 equal to
        /// 5 (binary 101) with argCount 3 adds 0 and 2. argCount must not exceed 256, the number of
        /// bits in the buffer.
        /// </summary>
        public static HashSet<T> GetEnumSet(ITransportSet argVal, int argCount)
        {
            HashSet<T> result = new HashSet<T>();
            if (argVal == null) return result;

            int[] buffer = new int[8];
            argVal.GetData(out buffer[0], out buffer[1], out buffer[2], out buffer[3], out buffer[4], out buffer[5], out buffer[6], out buffer[7]);
            for (int index = 0; index < argCount; index++)
                if ((buffer[index / 32] & (1 << index % 32)) != 0)
                    result.Add((T)(Object)index);
            return result;
        }
        
        /// <summary>
        /// Starts from an empty mask and ORs one bit per element, so the order of elements does not
        /// matter. Value 37 sets 32 in word 1. Values must lie in 0 to 255 to fit the eight words,
        /// and argCount is not consulted here.
        /// </summary>
        public static GenericSet GetSetMask(HashSet<T> argSetVal, int argCount)
        {
            GenericSet result = new GenericSet();
            foreach(T item in argSetVal)
            {
                int enumVal = (int)(Object)item;
                // Value 31 sets the sign bit, so a word can turn negative; GetEnumSet tests with
                // the same shift, so the value still round-trips.
                result.Mask[enumVal / 32] |= 1 << (enumVal % 32);
            }
            return result;
        }
    };
    
    public static class IDragDropTargetHelper
    {
        /// <summary>
        /// Each helper here up-casts the typed drag-drop info to Object before calling the
        /// interface member that takes Object.
        /// </summary>
        public static void HandleDragOver(this IDragDropTarget dragdroptargetIntf, IDragDropObject argDragDropInfo)
        {
            Object uArgDragDropInfo = (Object) argDragDropInfo;
            dragdroptargetIntf.HandleDragOver(uArgDragDropInfo);
        }

        public static void HandleDragDrop(this IDragDropTarget dragdroptargetIntf, IDragDropObject argDragDropInfo)
        {
            Object uArgDragDropInfo = (Object) argDragDropInfo;
            dragdroptargetIntf.HandleDragDrop(uArgDragDropInfo);
        }

        public static void HandleDragEnter(this IDragDropTarget dragdroptargetIntf, IDragDropObject argDragDropInfo)
        {
            Object uArgDragDropInfo = (Object) argDragDropInfo;
            dragdroptargetIntf.HandleDragEnter(uArgDragDropInfo);
        }

        public static void HandleDragLeave(this IDragDropTarget dragdroptargetIntf, IDragDropObject argDragDropInfo)
        {
            Object uArgDragDropInfo = (Object) argDragDropInfo;
            dragdroptargetIntf.HandleDragLeave(uArgDragDropInfo);
        }

        public static Boolean HandleKeyPress(this IDragDropTarget dragdroptargetIntf, IDragDropObject argDragDropInfo, int argKey, TShiftStateSet argShift)
        {
            Object uArgDragDropInfo = (Object) argDragDropInfo;
            // The shift state is packed with a count of 9 and wrapped in a new TransportSet on
            // every call; the target's Boolean result is returned unchanged.
            ITransportSet uArgShift = new TransportSet(SetHelper<TShiftState>.GetSetMask(argShift, 9));
            Boolean result = dragdroptargetIntf.HandleKeyPress(uArgDragDropInfo, argKey, uArgShift);
            return result;
        }
        
        public static void HandleDragPaint(this IDragDropTarget dragdroptargetIntf, IDragDropObject argDragDropInfo, TagMSG argMsg)
        {
            Object uArgDragDropInfo = (Object) argDragDropInfo;
            ItagMSG uArgMsg = (ItagMSG) argMsg;
            dragdroptargetIntf.HandleDragPaint(uArgDragDropInfo, uArgMsg);
        }
    };
    
    public static class IExternalFormHelper
    {
        public static void SetParentWindow(this IExternalForm externalformIntf, IExternalFormHolder argParentWindow)
        {
            Object uArgParentWindow = (Object) argParentWindow;
            externalformIntf.SetParentWindow(uArgParentWindow);
        }
    }        
   
    public static class IServerViewHelper
    {
        public static void ReceiveNotification(this IServerView serverviewIntf, INotification argNotification)
        {
            Object uArgNotification = (Object) argNotification;
            serverviewIntf.ReceiveNotification(uArgNotification);
        }
    }  
   
    public static class INavigationProviderHelper
    {
        public static Boolean NavigateTo(this INavigationProvider navigationproviderIntf, String argProtocol, String argTarget, String argParameters, IExternalForm argSourceView, out IExternalForm argTargetView, out IExternalForm argTargetHeaderView)
        {
            Object uArgSourceView = (Object) argSourceView;
            Boolean result = navigationproviderIntf.NavigateTo(argProtocol, argTarget, argParameters, uArgSourceView, out argTargetView, out argTargetHeaderView);
            return result;
        }         
    }      
    
    public static class  IServerDocumentHelper
    {
        public static void AddView(this IServerDocument serverdocumentIntf, IServerDocumentView argView)
        {
            Object uArgView = (Object) argView;
            serverdocumentIntf.AddView(uArgView);
        }
        
        public static IServerModule GetServerModule(this IServerDocument serverdocumentIntf)
        {
            // The module comes back as Object, and as yields null both for a null result and for
            // an object of another type.
            Object uResult = serverdocumentIntf.Internal_GetServerModule();
            IServerModule result = uResult as IServerModule;
            return result;
        }
        
        public static IServerDocumentView  GetView(this IServerDocument serverdocumentIntf, int argIndex)
        {
            Object uResult = serverdocumentIntf.Internal_GetView(argIndex);
            IServerDocumentView result = uResult as IServerDocumentView;
            return result;
        }
        
        public static IServerDocumentView  GetViewByName(this IServerDocument serverdocumentIntf, String argViewName)
        {
            Object uResult = serverdocumentIntf.Internal_GetViewByName(argViewName);
            IServerDocumentView result = uResult as IServerDocumentView;
            return result;
        }

        public static void NotifyViews(this IServerDocument serverdocumentIntf, INotification argNotification)
        {
            Object uArgNotification = (Object) argNotification;
            serverdocumentIntf.NotifyViews(uArgNotification);
        }

        public static Boolean WarnIfOwnedByOther(this IServerDocument serverdocumentIntf, TFileOwnershipWarningLevel argWarningLevel)
        {
            // The enum crosses as its int value, and ServerDocumnet.WarnIfOwnedByOther casts it
            // back to TFileOwnershipWarningLevel.
            int uArgWarningLevel = (int) argWarningLevel;
             Boolean result = serverdocumentIntf.WarnIfOwnedByOther(uArgWarningLevel);
             return result;
        }

        public static Boolean CreateSnippetFile(this IServerDocument serverdocumentIntf, IServerDocumentView argView, String argSnippetFilePath, TSnippetCreationMode argMode, Boolean argContextSensitive)
        {
            Object uArgView = (Object) argView;
            // The mode crosses as an int, and ServerDocumnet casts it back to TSnippetCreationMode
            // before calling CreateSnippetFileImpl.
            int uArgMode = (int) argMode;
             Boolean result = serverdocumentIntf.CreateSnippetFile(uArgView, argSnippetFilePath, uArgMode, argContextSensitive);
             return result;
        }
        
        public static IServerDocumentView GetSnippetView(this IServerDocument serverdocumentIntf)
        {
            Object uResult = serverdocumentIntf.Internal_GetSnippetView();
            IServerDocumentView result = uResult as IServerDocumentView;
            return result;
        }
        
        public static void PlaceSnippet(this IServerDocument serverdocumentIntf, String argSnippetAddress, IServerDocumentView argView)
        {
            Object uArgView = (Object) argView;
            serverdocumentIntf.PlaceSnippet(argSnippetAddress, uArgView);
        }
        
        public static Boolean CanCreateSnippet(this IServerDocument serverdocumentIntf, IServerDocumentView argView, TSnippetCreationMode argMode, Boolean argContextSensitive)
        {
            Object uArgView = (Object) argView;
            // The mode is sent as its int value, like in CreateSnippetFile, and the view as
            // Object; the document converts both back.
            int uArgMode = (int) argMode;
             Boolean result = serverdocumentIntf.CanCreateSnippet(uArgView, uArgMode, argContextSensitive);
             return result;
        }        
    }
      
    public static class IServerDocumentViewHelper
    {
        public static IServerDocument  GetOwnerDocument(this IServerDocumentView serverdocumentviewIntf)
        {
            // The owner document comes back as Object, and as gives null if it is not an
            // IServerDocument.
            Object uResult = serverdocumentviewIntf.Internal_GetOwnerDocument();
            IServerDocument result = uResult as IServerDocument;
            return result;
        }
    }
}
