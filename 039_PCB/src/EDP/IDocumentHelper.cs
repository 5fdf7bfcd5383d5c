/*
 * Turns the raw results of IDocument's Internal_ members into typed values for callers walking a
 * design document. Object results are narrowed with as, so an entry of another type, or a null
 * from the underlying call, comes back as null. Integer results are cast to enums without a range
 * check. Most members take an int index and return one object from a collection such as
 * components, nets or rules, leaving the caller to loop; a few return a single related object such
 * as the owning project. DM_CreateViolation is the only member that converts an argument on the
 * way in.
 */
namespace EDP
{
    public static class IDocumentHelper
    {
        /// <summary>
        /// Returns null both when the underlying call yields nothing and when it yields an object
        /// that is not an IDocument, so callers cannot tell those two cases apart.
        /// </summary>
        public static IDocument DM_LogicalDocument(this IDocument documentIntf)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_LogicalDocument();
            return __wrappedRetVal as IDocument;
        }

        public static IProject DM_Project(this IDocument documentIntf)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_Project();
            return __wrappedRetVal as IProject;
        }

        public static IDocument DM_PhysicalDocumentParent(this IDocument documentIntf)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_PhysicalDocumentParent();
            return __wrappedRetVal as IDocument;
        }

        /// <summary>
        /// The int from Internal_DM_ChannelRoomNamingStyle is cast directly. A value outside
        /// TChannelRoomNamingStyle's named members still converts and would fall through any switch
        /// on the enum.
        /// </summary>
        public static TChannelRoomNamingStyle DM_ChannelRoomNamingStyle(this IDocument documentIntf)
        {
            int __wrappedRetVal = documentIntf.Internal_DM_ChannelRoomNamingStyle();
            return (TChannelRoomNamingStyle)__wrappedRetVal;
        }

        /// <summary>
        /// argIndex is passed on untouched. This wrapper does no bounds check, so the result for an
        /// out-of-range index depends entirely on Internal_DM_ChildDocuments.
        /// </summary>
        public static IDocument DM_ChildDocuments(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_ChildDocuments(argIndex);
            return __wrappedRetVal as IDocument;
        }

        public static IDocument DM_ParentDocuments(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_ParentDocuments(argIndex);
            return __wrappedRetVal as IDocument;
        }

        public static ISheetSymbol DM_ParentSheetSymbols(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_ParentSheetSymbols(argIndex);
            return __wrappedRetVal as ISheetSymbol;
        }

        /// <summary>
        /// Ports come back as INetItem, the same type that DM_FSMClockPort and DM_FSMResetPort
        /// return, so INetItemHelper's accessors apply to each of them.
        /// </summary>
        public static INetItem DM_Ports(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_Ports(argIndex);
            return __wrappedRetVal as INetItem;
        }

        public static ICrossSheet DM_CrossSheetConnectors(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_CrossSheetConnectors(argIndex);
            return __wrappedRetVal as ICrossSheet;
        }

        /// <summary>
        /// DM_Components and DM_UniqueComponents share a signature and return type and differ only
        /// in which Internal_ member they call. The same holds for DM_Parts and DM_UniqueParts.
        /// </summary>
        public static IComponent DM_Components(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_Components(argIndex);
            return __wrappedRetVal as IComponent;
        }

        public static IComponent DM_UniqueComponents(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_UniqueComponents(argIndex);
            return __wrappedRetVal as IComponent;
        }

        public static IBus DM_Buses(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_Buses(argIndex);
            return __wrappedRetVal as IBus;
        }

        public static IPart DM_UniqueParts(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_UniqueParts(argIndex);
            return __wrappedRetVal as IPart;
        }

        public static IPart DM_Parts(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_Parts(argIndex);
            return __wrappedRetVal as IPart;
        }

        public static ISheetSymbol DM_SheetSymbols(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_SheetSymbols(argIndex);
            return __wrappedRetVal as ISheetSymbol;
        }

        /// <summary>
        /// DM_Nets and DM_HarnessNets both yield INet, so code that handles ordinary nets can take
        /// harness nets through the same type.
        /// </summary>
        public static INet DM_Nets(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_Nets(argIndex);
            return __wrappedRetVal as INet;
        }

        public static ITextFrame DM_TextFrames(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_TextFrames(argIndex);
            return __wrappedRetVal as ITextFrame;
        }

        public static IRule DM_Rules(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_Rules(argIndex);
            return __wrappedRetVal as IRule;
        }

        public static IChannelClass DM_ChannelClasses(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_ChannelClasses(argIndex);
            return __wrappedRetVal as IChannelClass;
        }

        public static IComponentClass DM_ComponentClasses(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_ComponentClasses(argIndex);
            return __wrappedRetVal as IComponentClass;
        }

        public static INetClass DM_NetClasses(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_NetClasses(argIndex);
            return __wrappedRetVal as INetClass;
        }

        public static IDifferentialPair DM_DifferentialPairs(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_DifferentialPairs(argIndex);
            return __wrappedRetVal as IDifferentialPair;
        }

        public static IRoom DM_Rooms(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_Rooms(argIndex);
            return __wrappedRetVal as IRoom;
        }

        public static IVHDLEntity DM_VHDLEntities(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_VHDLEntities(argIndex);
            return __wrappedRetVal as IVHDLEntity;
        }

        public static IConstraintGroup DM_ConstraintGroups(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_ConstraintGroups(argIndex);
            return __wrappedRetVal as IConstraintGroup;
        }

        /// <summary>
        /// The TErrorKind is passed down as its underlying int, and the message text is passed
        /// unchanged. The result is narrowed to IViolation, so a non-violation result becomes null.
        /// </summary>
        public static IViolation DM_CreateViolation(this IDocument documentIntf, TErrorKind argErrorKind, string argErrorString)
        {
            int __tmp0 = (int)argErrorKind;
            var __tmp1 = argErrorString;

            var __wrappedRetVal = documentIntf.Internal_DM_CreateViolation(__tmp0, __tmp1);
            return __wrappedRetVal as IViolation;
        }

        /// <summary>
        /// The signal manager is fetched with no index, as one object per call, and is narrowed to
        /// ISignalManager.
        /// </summary>
        public static ISignalManager DM_SignalManager(this IDocument documentIntf)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_SignalManager();
            return __wrappedRetVal as ISignalManager;
        }

        public static INet DM_HarnessNets(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_HarnessNets(argIndex);
            return __wrappedRetVal as INet;
        }

        /// <summary>
        /// Harness connectors come back typed as ISheetSymbol, matching DM_SheetSymbols and
        /// DM_ParentSheetSymbols.
        /// </summary>
        public static ISheetSymbol DM_HarnessConnectors(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_HarnessConnectors(argIndex);
            return __wrappedRetVal as ISheetSymbol;
        }

        public static IBlanket DM_Blankets(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_Blankets(argIndex);
            return __wrappedRetVal as IBlanket;
        }

        /// <summary>
        /// FSM states and transitions are indexed like the other collections. The clock and reset
        /// ports below take no index and each return one INetItem.
        /// </summary>
        public static IDM_FSMState DM_FSMState(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_FSMState(argIndex);
            return __wrappedRetVal as IDM_FSMState;
        }

        public static IDM_FSMTransition DM_FSMTransition(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_FSMTransition(argIndex);
            return __wrappedRetVal as IDM_FSMTransition;
        }

        public static INetItem DM_FSMClockPort(this IDocument documentIntf)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_FSMClockPort();
            return __wrappedRetVal as INetItem;
        }

        public static INetItem DM_FSMResetPort(this IDocument documentIntf)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_FSMResetPort();
            return __wrappedRetVal as INetItem;
        }

        /// <summary>
        /// Unlike DM_PhysicalDocumentParent, this accessor takes an index and returns one document
        /// per call.
        /// </summary>
        public static IDocument DM_PhysicalDocument(this IDocument documentIntf, int argIndex)
        {
            var __wrappedRetVal = documentIntf.Internal_DM_PhysicalDocument(argIndex);
            return __wrappedRetVal as IDocument;
        }
    }
}
