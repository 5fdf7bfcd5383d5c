/*
 * Wraps the DXP component-library interfaces in typed extension methods, and adds a helper that
 * converts boxed integers to and from pointer-width unsigned values. The DXP interface members
 * pass plain object values. Each getter calls the matching Internal_ member and narrows the object
 * result with as, so null or an object of another type reaches the caller as null instead of
 * throwing. Each setter, Add, Remove, Contains and other call that takes an interface argument
 * first widens that argument to object and forwards it. The one exception is the reservation
 * status pair, which travels as an int. The extensions keep no state and need no call order, but a
 * null receiver throws NullReferenceException once the underlying member is invoked.
 */
namespace ComponentLib
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DXP;

    /// <summary>
    /// Converts between boxed integers and UIntPtr. IntPtr.Size picks 32-bit or 64-bit arithmetic,
    /// so the value matches the pointer width of the running process.
    /// </summary>
    public static class UIntPtrHelper
    {
        /// <summary>
        /// Negative int inputs are reinterpreted as their bit pattern instead of being handed to
        /// Convert, which throws OverflowException for negative numbers. Every other value,
        /// including a negative long or short, still goes through Convert and can throw.
        /// </summary>
        public static UIntPtr FromObject(object value)
        {
            // IntPtr.Size is 4 in a 32-bit process, so the value must fit in 32 bits here. For
            // example, a long above uint.MaxValue makes Convert.ToUInt32 throw OverflowException.
            if (IntPtr.Size == 4) 
            { 
                // Example: -1 becomes 0xFFFFFFFF (4294967295) and int.MinValue becomes 0x80000000,
                // the same bits the int already holds.
                if (value is int negative32 && negative32 < 0)
                {
                    // unchecked keeps this reinterpreting cast from throwing even when the
                    // surrounding code is built with overflow checking on.
                    return new UIntPtr(unchecked((uint)negative32));
                }

                // Convert accepts boxed integer types of any width and also parses strings. A null
                // value converts to zero rather than throwing.
                return new UIntPtr(Convert.ToUInt32(value)); 
            } 
            
            // On 64-bit the int is widened with sign extension, so -1 becomes 0xFFFFFFFFFFFFFFFF
            // rather than 0x00000000FFFFFFFF. That fills the whole pointer width, just as the
            // 32-bit branch does for its width.
            if (value is int negative64 && negative64 < 0)
            {
                // The long step makes the sign extension explicit before the bits are read as
                // unsigned.
                return new UIntPtr(unchecked((ulong)(long)negative64));
            }

            // Remaining values go through Convert.ToUInt64, which throws OverflowException for any
            // negative input that is not an int, such as a negative long.
            return new UIntPtr(Convert.ToUInt64(value)); 
        }
        
        /// <summary>
        /// Boxes the pointer as uint or ulong depending on process width, so a round trip does not
        /// restore a negative sign. FromObject(-1) followed by ToObject gives 4294967295 on 32-bit
        /// and 18446744073709551615 on 64-bit.
        /// </summary>
        public static object ToObject(UIntPtr value) 
        { 
            if (IntPtr.Size == 4) 
            {
                // Reached only when IntPtr.Size is 4, where the pointer always fits in 32 bits. On
                // 64-bit, ToUInt32 can throw OverflowException for large values, so the wider
                // conversion below is used there.
                return value.ToUInt32();
            }
            
            return value.ToUInt64(); 
        } 
    }

    /// <summary>
    /// Gives an IAbstractItem typed navigation up to its parent group and down to its model
    /// choices, parameters and component types. Each result goes through the same as-narrowing, so
    /// a mismatch shows up as null.
    /// </summary>
    public static class IAbstractItemHelper
    {
        /// <summary>
        /// The parent comes back as IAbstractGroup, the common base used for both plain and top
        /// groups in this file.
        /// </summary>
        public static IAbstractGroup GetParentGroup(this IAbstractItem abstractitemIntf)
        {
            return abstractitemIntf.Internal_GetParentGroup() as IAbstractGroup;
        }

        /// <summary>
        /// The argument is widened to object before the call. This extension's parameter cannot
        /// accept an object, so the call binds to the interface's own object-typed SetParentGroup.
        /// Passing null forwards null.
        /// </summary>
        public static void SetParentGroup(this IAbstractItem abstractitemIntf, IAbstractGroup argValue)
        {
            object _i = (object)argValue;
            abstractitemIntf.SetParentGroup(_i);
        }

        /// <summary>
        /// Returns the item's model choice collection; entries are read back with
        /// IModelChoiceListHelper.Get.
        /// </summary>
        public static IModelChoiceList ModelChoices(this IAbstractItem abstractitemIntf)
        {
            return abstractitemIntf.Internal_ModelChoices() as IModelChoiceList;
        }

        /// <summary>
        /// Returns the parameter collection; entries are read back with IParameterListHelper.Get.
        /// </summary>
        public static IParameterList Parameters(this IAbstractItem abstractitemIntf)
        {
            return abstractitemIntf.Internal_Parameters() as IParameterList;
        }

        /// <summary>
        /// The name is forwarded unchanged. Whatever comes back that is not an IParameter,
        /// including null, reaches the caller as null, so a missing match and a type mismatch look
        /// the same here.
        /// </summary>
        public static IParameter FindParameterByName(this IAbstractItem abstractitemIntf, string argName)
        {
            return abstractitemIntf.Internal_FindParameterByName(argName) as IParameter;
        }

        /// <summary>
        /// The result is narrowed to the singular IComponentType interface; an object of any other
        /// type yields null.
        /// </summary>
        public static IComponentType ComponentTypes(this IAbstractItem abstractitemIntf)
        {
            return abstractitemIntf.Internal_ComponentTypes() as IComponentType;
        }
    }

    /// <summary>
    /// Typed access to a group's owning component set and to its child groups and component
    /// definitions.
    /// </summary>
    public static class IAbstractGroupHelper
    {
        public static IComponentSet GetComponentSet(this IAbstractGroup abstractgroupIntf)
        {
            return abstractgroupIntf.Internal_GetComponentSet() as IComponentSet;
        }

        /// <summary>
        /// Widened to object like the other setters, so the interface's object-typed member
        /// receives the set unchanged, null included.
        /// </summary>
        public static void SetComponentSet(this IAbstractGroup abstractgroupIntf, IComponentSet argValue)
        {
            object _i = (object)argValue;
            abstractgroupIntf.SetComponentSet(_i);
        }

        /// <summary>
        /// Child groups come back as an IGroupList, whose Get wrapper narrows each entry to IGroup.
        /// </summary>
        public static IGroupList Groups(this IAbstractGroup abstractgroupIntf)
        {
            return abstractgroupIntf.Internal_Groups() as IGroupList;
        }

        /// <summary>
        /// The definitions list is the same IComponentDefinitionList type that the document returns
        /// for its current selection.
        /// </summary>
        public static IComponentDefinitionList ComponentDefinitions(this IAbstractGroup abstractgroupIntf)
        {
            return abstractgroupIntf.Internal_ComponentDefinitions() as IComponentDefinitionList;
        }
    }

    /// <summary>
    /// List wrappers throughout this file share one shape. Add widens the item and returns the
    /// list's own int result, while Find, FindOrCreate and Get narrow what Internal_ returns.
    /// </summary>
    public static class IRequiredParameterListHelper
    {
        /// <summary>
        /// The int from the list's Add is passed back untouched; this wrapper neither checks nor
        /// interprets it.
        /// </summary>
        public static int Add(this IRequiredParameterList requiredparameterlistIntf, IRequiredParameter argItem)
        {
            object _i = (object)argItem;
            return requiredparameterlistIntf.Add(_i);
        }

        /// <summary>
        /// Lookup is by parameter name string, forwarded as given; any result that is not an
        /// IRequiredParameter comes back as null.
        /// </summary>
        public static IRequiredParameter Find(this IRequiredParameterList requiredparameterlistIntf, string argParameterName)
        {
            return requiredparameterlistIntf.Internal_Find(argParameterName) as IRequiredParameter;
        }

        /// <summary>
        /// Calls a different Internal_ member than Find, Internal_FindOrCreate, with the same name
        /// argument, and narrows its result the same way.
        /// </summary>
        public static IRequiredParameter FindOrCreate(this IRequiredParameterList requiredparameterlistIntf, string argParameterName)
        {
            return requiredparameterlistIntf.Internal_FindOrCreate(argParameterName) as IRequiredParameter;
        }

        /// <summary>
        /// argI goes straight to Internal_Get with no range check here, so an out-of-range index is
        /// handled only by the list itself.
        /// </summary>
        public static IRequiredParameter Get(this IRequiredParameterList requiredparameterlistIntf, int argI)
        {
            return requiredparameterlistIntf.Internal_Get(argI) as IRequiredParameter;
        }
    }

    /// <summary>
    /// A required model carries a default model link, exposed as a typed getter and setter pair.
    /// </summary>
    public static class IRequiredModelHelper
    {
        public static IModelLink GetDefaultModelLink(this IRequiredModel requiredmodelIntf)
        {
            return requiredmodelIntf.Internal_GetDefaultModelLink() as IModelLink;
        }

        /// <summary>
        /// The link is widened to object before forwarding, and null is passed through as is.
        /// </summary>
        public static void SetDefaultModelLink(this IRequiredModel requiredmodelIntf, IModelLink argValue)
        {
            object _i = (object)argValue;
            requiredmodelIntf.SetDefaultModelLink(_i);
        }
    }

    /// <summary>
    /// Same list shape as required parameters, keyed by model ID. It adds AddForModelKind, which
    /// takes a kind string and returns an IRequiredModel instead of an int.
    /// </summary>
    public static class IRequiredModelListHelper
    {
        public static int Add(this IRequiredModelList requiredmodellistIntf, IRequiredModel argItem)
        {
            object _i = (object)argItem;
            return requiredmodellistIntf.Add(_i);
        }

        /// <summary>
        /// argModelID is forwarded unchanged; a non-matching result type becomes null.
        /// </summary>
        public static IRequiredModel Find(this IRequiredModelList requiredmodellistIntf, string argModelID)
        {
            return requiredmodellistIntf.Internal_Find(argModelID) as IRequiredModel;
        }

        public static IRequiredModel FindOrCreate(this IRequiredModelList requiredmodellistIntf, string argModelID)
        {
            return requiredmodellistIntf.Internal_FindOrCreate(argModelID) as IRequiredModel;
        }

        public static IRequiredModel Get(this IRequiredModelList requiredmodellistIntf, int argI)
        {
            return requiredmodellistIntf.Internal_Get(argI) as IRequiredModel;
        }

        /// <summary>
        /// Unlike Add, which takes an existing model and returns an int, this passes only a kind
        /// string and narrows the returned object to IRequiredModel.
        /// </summary>
        public static IRequiredModel AddForModelKind(this IRequiredModelList requiredmodellistIntf, string argModelKind)
        {
            return requiredmodellistIntf.Internal_AddForModelKind(argModelKind) as IRequiredModel;
        }
    }

    /// <summary>
    /// Model links are looked up by two strings, a vault GUID and a revision GUID, rather than by a
    /// single name.
    /// </summary>
    public static class IModelLinkListHelper
    {
        public static int Add(this IModelLinkList modellinklistIntf, IModelLink argItem)
        {
            object _i = (object)argItem;
            return modellinklistIntf.Add(_i);
        }

        /// <summary>
        /// Argument order matters: the vault GUID goes first and the revision GUID second, in the
        /// same order Internal_Find receives them.
        /// </summary>
        public static IModelLink Find(this IModelLinkList modellinklistIntf, string argVaultGUID, string argRevisionGUID)
        {
            return modellinklistIntf.Internal_Find(argVaultGUID, argRevisionGUID) as IModelLink;
        }

        /// <summary>
        /// Takes the same two GUID strings in the same order as Find, but forwards them to
        /// Internal_FindOrCreate.
        /// </summary>
        public static IModelLink FindOrCreate(this IModelLinkList modellinklistIntf, string argVaultGUID, string argRevisionGUID)
        {
            return modellinklistIntf.Internal_FindOrCreate(argVaultGUID, argRevisionGUID) as IModelLink;
        }

        public static IModelLink Get(this IModelLinkList modellinklistIntf, int argI)
        {
            return modellinklistIntf.Internal_Get(argI) as IModelLink;
        }
    }

    /// <summary>
    /// A model choice holds two references, a required model and a model link, and each has its own
    /// typed getter and setter.
    /// </summary>
    public static class IModelChoiceHelper
    {
        public static IRequiredModel GetRequiredModel(this IModelChoice modelchoiceIntf)
        {
            return modelchoiceIntf.Internal_GetRequiredModel() as IRequiredModel;
        }

        /// <summary>
        /// Setting the required model does not touch the model link; each setter forwards only its
        /// own argument.
        /// </summary>
        public static void SetRequiredModel(this IModelChoice modelchoiceIntf, IRequiredModel argValue)
        {
            object _i = (object)argValue;
            modelchoiceIntf.SetRequiredModel(_i);
        }

        public static IModelLink GetModelLink(this IModelChoice modelchoiceIntf)
        {
            return modelchoiceIntf.Internal_GetModelLink() as IModelLink;
        }

        public static void SetModelLink(this IModelChoice modelchoiceIntf, IModelLink argValue)
        {
            object _i = (object)argValue;
            modelchoiceIntf.SetModelLink(_i);
        }
    }

    /// <summary>
    /// Add returns the list's int and Get narrows each entry to IModelChoice. There are no find
    /// methods on this list.
    /// </summary>
    public static class IModelChoiceListHelper
    {
        public static int Add(this IModelChoiceList modelchoicelistIntf, IModelChoice argItem)
        {
            object _i = (object)argItem;
            return modelchoicelistIntf.Add(_i);
        }

        public static IModelChoice Get(this IModelChoiceList modelchoicelistIntf, int argI)
        {
            return modelchoicelistIntf.Internal_Get(argI) as IModelChoice;
        }
    }

    /// <summary>
    /// A parameter points at the required parameter that defines it, through a typed getter and
    /// setter pair.
    /// </summary>
    public static class IParameterHelper
    {
        public static IRequiredParameter GetRequiredParameter(this IParameter parameterIntf)
        {
            return parameterIntf.Internal_GetRequiredParameter() as IRequiredParameter;
        }

        public static void SetRequiredParameter(this IParameter parameterIntf, IRequiredParameter argValue)
        {
            object _i = (object)argValue;
            parameterIntf.SetRequiredParameter(_i);
        }
    }

    /// <summary>
    /// Plain parameter list: Add widens to object and returns the list's int, and Get narrows by
    /// index.
    /// </summary>
    public static class IParameterListHelper
    {
        public static int Add(this IParameterList parameterlistIntf, IParameter argItem)
        {
            object _i = (object)argItem;
            return parameterlistIntf.Add(_i);
        }

        public static IParameter Get(this IParameterList parameterlistIntf, int argI)
        {
            return parameterlistIntf.Internal_Get(argI) as IParameter;
        }
    }

    /// <summary>
    /// Holds the child groups returned by IAbstractGroupHelper.Groups. Add takes an IGroup, and Get
    /// narrows each entry back to IGroup.
    /// </summary>
    public static class IGroupListHelper
    {
        public static int Add(this IGroupList grouplistIntf, IGroup argItem)
        {
            object _i = (object)argItem;
            return grouplistIntf.Add(_i);
        }

        public static IGroup Get(this IGroupList grouplistIntf, int argI)
        {
            return grouplistIntf.Internal_Get(argI) as IGroup;
        }
    }

    /// <summary>
    /// This list names its index parameter argIndex and also offers a lookup by catalog GUID
    /// string.
    /// </summary>
    public static class IPartChoiceListLinkHelper
    {
        public static IPartChoice Get(this IPartChoiceListLink partchoicelistlinkIntf, int argIndex)
        {
            return partchoicelistlinkIntf.Internal_Get(argIndex) as IPartChoice;
        }

        public static int Add(this IPartChoiceListLink partchoicelistlinkIntf, IPartChoice argItem)
        {
            object _i = (object)argItem;
            return partchoicelistlinkIntf.Add(_i);
        }

        /// <summary>
        /// The catalog GUID string is forwarded unchanged; the result narrows to IPartChoice or
        /// becomes null.
        /// </summary>
        public static IPartChoice FindByCatalogGUID(this IPartChoiceListLink partchoicelistlinkIntf, string argCatalogGUID)
        {
            return partchoicelistlinkIntf.Internal_FindByCatalogGUID(argCatalogGUID) as IPartChoice;
        }
    }

    /// <summary>
    /// A part-choice list choice refers to one IPartChoiceListLink, exposed as a typed getter and
    /// setter pair.
    /// </summary>
    public static class IPartChoiceListChoiceHelper
    {
        public static IPartChoiceListLink GetPartChoiceListLink(this IPartChoiceListChoice partchoicelistchoiceIntf)
        {
            return partchoicelistchoiceIntf.Internal_GetPartChoiceListLink() as IPartChoiceListLink;
        }

        public static void SetPartChoiceListLink(this IPartChoiceListChoice partchoicelistchoiceIntf, IPartChoiceListLink argValue)
        {
            object _i = (object)argValue;
            partchoicelistchoiceIntf.SetPartChoiceListLink(_i);
        }
    }

    /// <summary>
    /// The broadest single-item wrapper. It covers the part-choice list link, current and original
    /// part-choice data lists, a reservation status and a rank-change notification.
    /// </summary>
    public static class IComponentDefinitionHelper
    {
        public static IPartChoiceListChoice GetPartChoiceListChoice(this IComponentDefinition componentdefinitionIntf)
        {
            return componentdefinitionIntf.Internal_GetPartChoiceListChoice() as IPartChoiceListChoice;
        }

        public static void SetPartChoiceListChoice(this IComponentDefinition componentdefinitionIntf, IPartChoiceListChoice argValue)
        {
            object _i = (object)argValue;
            componentdefinitionIntf.SetPartChoiceListChoice(_i);
        }

        /// <summary>
        /// Current and original part-choice data are read and written through separate Internal_
        /// and Set members, so each pair must be used consistently.
        /// </summary>
        public static IPartChoiceDataList GetPartChoiceDatas(this IComponentDefinition componentdefinitionIntf)
        {
            return componentdefinitionIntf.Internal_GetPartChoiceDatas() as IPartChoiceDataList;
        }

        public static void SetPartChoiceDatas(this IComponentDefinition componentdefinitionIntf, IPartChoiceDataList argValue)
        {
            object _i = (object)argValue;
            componentdefinitionIntf.SetPartChoiceDatas(_i);
        }

        /// <summary>
        /// Unlike the object-based getters, the status is converted to int and then cast to
        /// TReservationStatus. The enum cast does no range check, so an int with no named member
        /// still yields that numeric enum value.
        /// </summary>
        public static TReservationStatus GetReservationResult(this IComponentDefinition componentdefinitionIntf)
        {
            return (TReservationStatus)(int)componentdefinitionIntf.Internal_GetReservationResult();
        }

        public static void SetReservationResult(this IComponentDefinition componentdefinitionIntf, TReservationStatus argValue)
        {
            // The enum is sent down as its underlying int, so the interface member receives a
            // plain integer rather than an object.
            int _i = (int)argValue;
            componentdefinitionIntf.SetReservationResult(_i);
        }

        public static IPartChoiceDataList GetOriginalPartChoiceDatas(this IComponentDefinition componentdefinitionIntf)
        {
            return componentdefinitionIntf.Internal_GetOriginalPartChoiceDatas() as IPartChoiceDataList;
        }

        public static void SetOriginalPartChoiceDatas(this IComponentDefinition componentdefinitionIntf, IPartChoiceDataList argValue)
        {
            object _i = (object)argValue;
            componentdefinitionIntf.SetOriginalPartChoiceDatas(_i);
        }

        /// <summary>
        /// Only the part-choice data is widened. Both ranks pass as ints in old-then-new order, and
        /// this wrapper does not compare them, so equal values are forwarded too.
        /// </summary>
        public static void PartChoiceRankChanged(this IComponentDefinition componentdefinitionIntf, IPartChoiceData argPartChoiceData, int argOldValue, int argNewValue)
        {
            object _i = (object)argPartChoiceData;
            componentdefinitionIntf.PartChoiceRankChanged(_i, argOldValue, argNewValue);
        }
    }

    /// <summary>
    /// Add accepts the broader IAbstractItem, while Get narrows entries to IComponentDefinition and
    /// yields null for anything else.
    /// </summary>
    public static class IComponentDefinitionListHelper
    {
        public static int Add(this IComponentDefinitionList componentdefinitionlistIntf, IAbstractItem argItem)
        {
            object _i = (object)argItem;
            return componentdefinitionlistIntf.Add(_i);
        }

        public static IComponentDefinition Get(this IComponentDefinitionList componentdefinitionlistIntf, int argI)
        {
            return componentdefinitionlistIntf.Internal_Get(argI) as IComponentDefinition;
        }
    }

    /// <summary>
    /// Like an abstract item, this list carries its own parent group reference, with a typed getter
    /// and setter alongside the usual Add and Get.
    /// </summary>
    public static class IPartChoiceListLinkListHelper
    {
        public static IAbstractGroup GetParentGroup(this IPartChoiceListLinkList partchoicelistlinklistIntf)
        {
            return partchoicelistlinklistIntf.Internal_GetParentGroup() as IAbstractGroup;
        }

        /// <summary>
        /// The group is widened to object so the call reaches the list's object-typed
        /// SetParentGroup.
        /// </summary>
        public static void SetParentGroup(this IPartChoiceListLinkList partchoicelistlinklistIntf, IAbstractGroup argValue)
        {
            object _i = (object)argValue;
            partchoicelistlinklistIntf.SetParentGroup(_i);
        }

        public static int Add(this IPartChoiceListLinkList partchoicelistlinklistIntf, IPartChoiceListLink argItem)
        {
            object _i = (object)argItem;
            return partchoicelistlinklistIntf.Add(_i);
        }

        public static IPartChoiceListLink Get(this IPartChoiceListLinkList partchoicelistlinklistIntf, int argI)
        {
            return partchoicelistlinklistIntf.Internal_Get(argI) as IPartChoiceListLink;
        }
    }

    /// <summary>
    /// Standard Add and Get pair for part-choice list choices; Add returns the list's int and Get
    /// narrows by index.
    /// </summary>
    public static class IPartChoiceListChoiceListHelper
    {
        public static int Add(this IPartChoiceListChoiceList partchoicelistchoicelistIntf, IPartChoiceListChoice argItem)
        {
            object _i = (object)argItem;
            return partchoicelistchoicelistIntf.Add(_i);
        }

        public static IPartChoiceListChoice Get(this IPartChoiceListChoiceList partchoicelistchoicelistIntf, int argI)
        {
            return partchoicelistchoicelistIntf.Internal_Get(argI) as IPartChoiceListChoice;
        }
    }

    /// <summary>
    /// Factory wrappers on a library document. Each Create method calls one Internal_Create member
    /// and narrows its result, DestroyAbstractObject hands an object back, and the component set
    /// and command handler have typed getters and setters.
    /// </summary>
    public static class IComponentLibraryDocumentHelper
    {
        public static IComponentSet GetComponentSet(this IComponentLibraryDocument componentlibrarydocumentIntf)
        {
            return componentlibrarydocumentIntf.Internal_GetComponentSet() as IComponentSet;
        }

        public static void SetComponentSet(this IComponentLibraryDocument componentlibrarydocumentIntf, IComponentSet argValue)
        {
            object _i = (object)argValue;
            componentlibrarydocumentIntf.SetComponentSet(_i);
        }

        /// <summary>
        /// Each Create wrapper returns null, not an exception, when the created object is not the
        /// expected interface, so callers should check the result before use.
        /// </summary>
        public static IModelLink CreateModelLink(this IComponentLibraryDocument componentlibrarydocumentIntf)
        {
            return componentlibrarydocumentIntf.Internal_CreateModelLink() as IModelLink;
        }

        public static IModelChoice CreateModelChoice(this IComponentLibraryDocument componentlibrarydocumentIntf)
        {
            return componentlibrarydocumentIntf.Internal_CreateModelChoice() as IModelChoice;
        }

        public static IRequiredParameter CreateRequiredParameter(this IComponentLibraryDocument componentlibrarydocumentIntf)
        {
            return componentlibrarydocumentIntf.Internal_CreateRequiredParameter() as IRequiredParameter;
        }

        public static IRequiredModel CreateRequiredModel(this IComponentLibraryDocument componentlibrarydocumentIntf)
        {
            return componentlibrarydocumentIntf.Internal_CreateRequiredModel() as IRequiredModel;
        }

        public static IParameter CreateParameter(this IComponentLibraryDocument componentlibrarydocumentIntf)
        {
            return componentlibrarydocumentIntf.Internal_CreateParameter() as IParameter;
        }

        public static IPartChoice CreatePartChoice(this IComponentLibraryDocument componentlibrarydocumentIntf)
        {
            return componentlibrarydocumentIntf.Internal_CreatePartChoice() as IPartChoice;
        }

        public static IPartChoiceListChoice CreatePartChoiceListChoice(this IComponentLibraryDocument componentlibrarydocumentIntf)
        {
            return componentlibrarydocumentIntf.Internal_CreatePartChoiceListChoice() as IPartChoiceListChoice;
        }

        public static IPartChoiceListLink CreatePartChoiceListLink(this IComponentLibraryDocument componentlibrarydocumentIntf)
        {
            return componentlibrarydocumentIntf.Internal_CreatePartChoiceListLink() as IPartChoiceListLink;
        }

        public static IGroup CreateGroup(this IComponentLibraryDocument componentlibrarydocumentIntf)
        {
            return componentlibrarydocumentIntf.Internal_CreateGroup() as IGroup;
        }

        public static IComponentDefinition CreateComponentDefinition(this IComponentLibraryDocument componentlibrarydocumentIntf)
        {
            return componentlibrarydocumentIntf.Internal_CreateComponentDefinition() as IComponentDefinition;
        }

        /// <summary>
        /// The document offers its own CreateComponentSet, separate from the manager's method of
        /// the same name below; the two call different receivers.
        /// </summary>
        public static IComponentSet CreateComponentSet(this IComponentLibraryDocument componentlibrarydocumentIntf)
        {
            return componentlibrarydocumentIntf.Internal_CreateComponentSet() as IComponentSet;
        }

        /// <summary>
        /// The object to destroy is widened to object like the setters' arguments; nothing here
        /// checks that it belongs to this document.
        /// </summary>
        public static void DestroyAbstractObject(this IComponentLibraryDocument componentlibrarydocumentIntf, IAbstractObject argbstractObject)
        {
            object _i = (object)argbstractObject;
            componentlibrarydocumentIntf.DestroyAbstractObject(_i);
        }

        /// <summary>
        /// The selection comes back as an IComponentDefinitionList, whose Get wrapper reads each
        /// selected definition.
        /// </summary>
        public static IComponentDefinitionList GetSelectedComponents(this IComponentLibraryDocument componentlibrarydocumentIntf)
        {
            return componentlibrarydocumentIntf.Internal_GetSelectedComponents() as IComponentDefinitionList;
        }
        
        public static IComponentLibraryCommandHandler GetCommandHandler(this IComponentLibraryDocument componentlibrarydocumentIntf)
        {
            return componentlibrarydocumentIntf.Internal_GetCommandHandler() as IComponentLibraryCommandHandler;
        }

        /// <summary>
        /// The handler is widened to object before forwarding, and null is passed through
        /// unchanged.
        /// </summary>
        public static void SetCommandHandler(this IComponentLibraryDocument componentlibrarydocumentIntf, IComponentLibraryCommandHandler argHandler)
        {
            object _i = (object)argHandler;
            componentlibrarydocumentIntf.SetCommandHandler(_i);
        }

        public static IPartChoiceData CreatePartChoiceData(this IComponentLibraryDocument componentlibrarydocumentIntf)
        {
            return componentlibrarydocumentIntf.Internal_CreatePartChoiceData() as IPartChoiceData;
        }

        /// <summary>
        /// Creates a whole IPartChoiceDataList, the type that IComponentDefinitionHelper's
        /// part-choice data setters accept.
        /// </summary>
        public static IPartChoiceDataList CreatePartChoiceDatas(this IComponentLibraryDocument componentlibrarydocumentIntf)
        {
            return componentlibrarydocumentIntf.Internal_CreatePartChoiceDatas() as IPartChoiceDataList;
        }

        public static IRequiredPartChoice CreateRequiredPartChoice(this IComponentLibraryDocument componentlibrarydocumentIntf)
        {
            return componentlibrarydocumentIntf.Internal_CreateRequiredPartChoice() as IRequiredPartChoice;
        }
    }

    /// <summary>
    /// Manager-level wrappers. They open or create library documents by file name, create model,
    /// parameter, group, definition and template objects, and run vault-related batch calls whose
    /// interface arguments are widened to object.
    /// </summary>
    public static class IComponentLibraryManagerHelper
    {
        /// <summary>
        /// The file name is forwarded unchanged; the only failure signal visible here is a null
        /// result after narrowing.
        /// </summary>
        public static IComponentLibraryDocument GetComponentLibraryByFileName(this IComponentLibraryManager componentlibrarymanagerIntf, string argFileName)
        {
            return componentlibrarymanagerIntf.Internal_GetComponentLibraryByFileName(argFileName) as IComponentLibraryDocument;
        }

        /// <summary>
        /// Returns the current library as an IComponentLibraryDocument, or null if the object
        /// returned is not one.
        /// </summary>
        public static IComponentLibraryDocument GetCurrentComponentLibrary(this IComponentLibraryManager componentlibrarymanagerIntf)
        {
            return componentlibrarymanagerIntf.Internal_GetCurrentComponentLibrary() as IComponentLibraryDocument;
        }

        /// <summary>
        /// Uses the same file-name argument shape as GetComponentLibraryByFileName but calls
        /// Internal_CreateComponentLibrary.
        /// </summary>
        public static IComponentLibraryDocument CreateComponentLibrary(this IComponentLibraryManager componentlibrarymanagerIntf, string argFileName)
        {
            return componentlibrarymanagerIntf.Internal_CreateComponentLibrary(argFileName) as IComponentLibraryDocument;
        }

        public static IComponentSet CreateComponentSet(this IComponentLibraryManager componentlibrarymanagerIntf)
        {
            return componentlibrarymanagerIntf.Internal_CreateComponentSet() as IComponentSet;
        }

        public static IModelLink CreateModelLink(this IComponentLibraryManager componentlibrarymanagerIntf)
        {
            return componentlibrarymanagerIntf.Internal_CreateModelLink() as IModelLink;
        }

        public static IModelChoice CreateModelChoice(this IComponentLibraryManager componentlibrarymanagerIntf)
        {
            return componentlibrarymanagerIntf.Internal_CreateModelChoice() as IModelChoice;
        }

        public static IRequiredParameter CreateRequiredParameter(this IComponentLibraryManager componentlibrarymanagerIntf)
        {
            return componentlibrarymanagerIntf.Internal_CreateRequiredParameter() as IRequiredParameter;
        }

        public static IRequiredModel CreateRequiredModel(this IComponentLibraryManager componentlibrarymanagerIntf)
        {
            return componentlibrarymanagerIntf.Internal_CreateRequiredModel() as IRequiredModel;
        }

        public static IParameter CreateParameter(this IComponentLibraryManager componentlibrarymanagerIntf)
        {
            return componentlibrarymanagerIntf.Internal_CreateParameter() as IParameter;
        }

        public static IGroup CreateGroup(this IComponentLibraryManager componentlibrarymanagerIntf)
        {
            return componentlibrarymanagerIntf.Internal_CreateGroup() as IGroup;
        }

        public static IComponentDefinition CreateComponentDefinition(this IComponentLibraryManager componentlibrarymanagerIntf)
        {
            return componentlibrarymanagerIntf.Internal_CreateComponentDefinition() as IComponentDefinition;
        }

        public static void DestroyAbstractObject(this IComponentLibraryManager componentlibrarymanagerIntf, IAbstractObject argbstractObject)
        {
            object _i = (object)argbstractObject;
            componentlibrarymanagerIntf.DestroyAbstractObject(_i);
        }

        /// <summary>
        /// The template factories here produce the objects that the template and template-list
        /// wrappers further below operate on.
        /// </summary>
        public static IComponentTemplate CreateTemplate(this IComponentLibraryManager componentlibrarymanagerIntf)
        {
            return componentlibrarymanagerIntf.Internal_CreateTemplate() as IComponentTemplate;
        }

        public static IComponentTemplateParameter CreateTemplateParameter(this IComponentLibraryManager componentlibrarymanagerIntf)
        {
            return componentlibrarymanagerIntf.Internal_CreateTemplateParameter() as IComponentTemplateParameter;
        }

        public static IComponentTemplateModelLink CreateTemplateModelLink(this IComponentLibraryManager componentlibrarymanagerIntf)
        {
            return componentlibrarymanagerIntf.Internal_CreateTemplateModelLink() as IComponentTemplateModelLink;
        }

        public static IComponentTemplateComponentType CreateTemplateComponentType(this IComponentLibraryManager componentlibrarymanagerIntf)
        {
            return componentlibrarymanagerIntf.Internal_CreateTemplateComponentType() as IComponentTemplateComponentType;
        }

        /// <summary>
        /// Four interface arguments are widened in the order vault, folder, content type, list,
        /// with argCount passed as a plain int. argList is a reference, so any changes the call
        /// makes to it are visible to the caller; the bool is returned unchanged.
        /// </summary>
        public static bool GenerateItemNames(this IComponentLibraryManager componentlibrarymanagerIntf, IEDMS_Vault argVault, IULB_Folder argFolder, IULB_ContentType argContentType, int argCount, IStrings argList)
        {
            object _i = (object)argVault;
            object _j = (object)argFolder;
            object _q = (object)argContentType;
            object _r = (object)argList;
            return componentlibrarymanagerIntf.GenerateItemNames(_i, _j, _q, argCount, _r);
        }

        /// <summary>
        /// Only the new revision and the item list are widened; the old revision GUID stays a
        /// string. The result is narrowed to IReplaceComponentRevisionLinkInfo.
        /// </summary>
        public static IReplaceComponentRevisionLinkInfo CreateReplaceComponentRevisionLinkInfo(this IComponentLibraryManager componentlibrarymanagerIntf, String argOldRevisionGUID, IULB_ItemRevision argNewRevision, IInterfaceList argItems)
        {
            object _i = (object)argNewRevision;
            object _j = (object)argItems;
            return componentlibrarymanagerIntf.Internal_CreateReplaceComponentRevisionLinkInfo(argOldRevisionGUID, _i, _j) as IReplaceComponentRevisionLinkInfo;
        }

        /// <summary>
        /// The replace-info list is widened as a whole and its entries are not checked here; the
        /// bool result comes back as is.
        /// </summary>
        public static bool DownloadWithReplacementComponentLinks(this IComponentLibraryManager componentlibrarymanagerIntf, IEDMS_Vault argVault, IInterfaceList argReplaceInfoList)
        {
            object _i = (object)argVault;
            object _j = (object)argReplaceInfoList;
            return componentlibrarymanagerIntf.DownloadWithReplacementComponentLinks(_i, _j);
        }

        /// <summary>
        /// Takes the same vault, folder and content type arguments as GenerateItemNames, widened in
        /// the same order, but returns a generator object instead of filling a list.
        /// </summary>
        public static IBatchItemNameGenerator GetItemNameGenerator(this IComponentLibraryManager componentlibrarymanagerIntf, IEDMS_Vault argVault, IULB_Folder argFolder, IULB_ContentType argContentType)
        {
            object _i = (object)argVault;
            object _j = (object)argFolder;
            object _q = (object)argContentType;
            return componentlibrarymanagerIntf.Internal_GetItemNameGenerator(_i, _j, _q) as IBatchItemNameGenerator;
        }
        
        /// <summary>
        /// The three out parameters pass straight through, so they hold whatever the dialog call
        /// assigns; its bool result is returned as is.
        /// </summary>
        public static bool RunCreateComponentDialog(this IComponentLibraryManager componentlibrarymanagerIntf, out IULB_ItemRevision argItemRevision, out IComponentTemplate argTemplate, out IULB_Tag argCmpType)
        {
            return componentlibrarymanagerIntf.RunCreateComponentDialog(out argItemRevision, out argTemplate, out argCmpType);
        }

        /// <summary>
        /// The pair list comes back as a generic IInterfaceList; its entries are not typed by this
        /// wrapper.
        /// </summary>
        public static IInterfaceList GetComponentTypeComponentTemplatePairList(this IComponentLibraryManager componentlibrarymanagerIntf)
        {
            return componentlibrarymanagerIntf.Internal_GetComponentTypeComponentTemplatePairList() as IInterfaceList;
        }
    }

    /// <summary>
    /// A component set owns a library's shared collections, its top and default groups and its
    /// template, each fetched through its own Internal_ member and narrowed.
    /// </summary>
    public static class IComponentSetHelper
    {
        public static IRequiredParameterList RequiredParameters(this IComponentSet componentsetIntf)
        {
            return componentsetIntf.Internal_RequiredParameters() as IRequiredParameterList;
        }

        public static IRequiredModelList RequiredModels(this IComponentSet componentsetIntf)
        {
            return componentsetIntf.Internal_RequiredModels() as IRequiredModelList;
        }

        public static IModelLinkList ModelLinks(this IComponentSet componentsetIntf)
        {
            return componentsetIntf.Internal_ModelLinks() as IModelLinkList;
        }

        public static IPartChoiceListLinkList PartChoiceListLinks(this IComponentSet componentsetIntf)
        {
            return componentsetIntf.Internal_PartChoiceListLinks() as IPartChoiceListLinkList;
        }

        /// <summary>
        /// TopGroup narrows to ITopGroup while DefaultGroup narrows to IGroup; they go through
        /// different Internal_ members and may return different objects.
        /// </summary>
        public static ITopGroup TopGroup(this IComponentSet componentsetIntf)
        {
            return componentsetIntf.Internal_TopGroup() as ITopGroup;
        }

        public static IGroup DefaultGroup(this IComponentSet componentsetIntf)
        {
            return componentsetIntf.Internal_DefaultGroup() as IGroup;
        }

        public static IComponentTemplate ComponentTemplate(this IComponentSet componentsetIntf)
        {
            return componentsetIntf.Internal_ComponentTemplate() as IComponentTemplate;
        }

        public static IRequiredPartChoiceList RequiredPartChoices(this IComponentSet componentsetIntf)
        {
            return componentsetIntf.Internal_RequiredPartChoices() as IRequiredPartChoiceList;
        }

        /// <summary>
        /// The result is narrowed to the singular IRequiredComponentType interface; any other type
        /// yields null.
        /// </summary>
        public static IRequiredComponentType RequiredComponentTypes(this IComponentSet componentsetIntf)
        {
            return componentsetIntf.Internal_RequiredComponentTypes() as IRequiredComponentType;
        }
    }

    /// <summary>
    /// A template parameter's default value is exposed as a typed getter and setter pair.
    /// </summary>
    public static class IComponentTemplateParameterHelper
    {
        public static IComponentTemplateParameterValue GetDefaultValue(this IComponentTemplateParameter componenttemplateparameterIntf)
        {
            return componenttemplateparameterIntf.Internal_GetDefaultValue() as IComponentTemplateParameterValue;
        }

        public static void SetDefaultValue(this IComponentTemplateParameter componenttemplateparameterIntf, IComponentTemplateParameterValue argValue)
        {
            object _i = (object)argValue;
            componenttemplateparameterIntf.SetDefaultValue(_i);
        }
    }

    /// <summary>
    /// Unlike the index-returning lists above, Add and Remove here return nothing and Contains
    /// returns a bool. All three widen the parameter to object before forwarding.
    /// </summary>
    public static class IComponentTemplateParameterListHelper
    {
        public static void Add(this IComponentTemplateParameterList componenttemplateparameterlistIntf, IComponentTemplateParameter argParameter)
        {
            object _i = (object)argParameter;
            componenttemplateparameterlistIntf.Add(_i);
        }

        public static void Remove(this IComponentTemplateParameterList componenttemplateparameterlistIntf, IComponentTemplateParameter argParameter)
        {
            object _i = (object)argParameter;
            componenttemplateparameterlistIntf.Remove(_i);
        }

        /// <summary>
        /// The parameter is widened to object and the interface's Contains result is returned
        /// unchanged.
        /// </summary>
        public static bool Contains(this IComponentTemplateParameterList componenttemplateparameterlistIntf, IComponentTemplateParameter argParameter)
        {
            object _i = (object)argParameter;
            return componenttemplateparameterlistIntf.Contains(_i);
        }

        /// <summary>
        /// Get narrows by index as the other lists do; out-of-range handling is left to the list.
        /// </summary>
        public static IComponentTemplateParameter Get(this IComponentTemplateParameterList componenttemplateparameterlistIntf, int argI)
        {
            return componenttemplateparameterlistIntf.Internal_Get(argI) as IComponentTemplateParameter;
        }
    }

    /// <summary>
    /// Getters for the template's vault, lifecycle, naming, folder, parameters, model links and
    /// component types. The six matching setters are marked Obsolete.
    /// </summary>
    public static class IComponentTemplateHelper
    {
        public static IComponentTemplateVault GetTargetVault(this IComponentTemplate componenttemplateIntf)
        {
            return componenttemplateIntf.Internal_GetTargetVault() as IComponentTemplateVault;
        }

        public static IComponentTemplateLifecyleDefinition GetLifecycleDefinition(this IComponentTemplate componenttemplateIntf)
        {
            return componenttemplateIntf.Internal_GetLifecycleDefinition() as IComponentTemplateLifecyleDefinition;
        }

        public static IComponentTemplateRevisionNamingScheme GetRevisionNamingScheme(this IComponentTemplate componenttemplateIntf)
        {
            return componenttemplateIntf.Internal_GetRevisionNamingScheme() as IComponentTemplateRevisionNamingScheme;
        }

        public static IComponentTemplateItemNamingTemplate GetItemNamingTemplate(this IComponentTemplate componenttemplateIntf)
        {
            return componenttemplateIntf.Internal_GetItemNamingTemplate() as IComponentTemplateItemNamingTemplate;
        }

        public static IComponentTemplateDefaultFolder GetDefaultFolder(this IComponentTemplate componenttemplateIntf)
        {
            return componenttemplateIntf.Internal_GetDefaultFolder() as IComponentTemplateDefaultFolder;
        }

        public static IComponentTemplateParameterList GetParameters(this IComponentTemplate componenttemplateIntf)
        {
            return componenttemplateIntf.Internal_GetParameters() as IComponentTemplateParameterList;
        }

        /// <summary>
        /// Marked Obsolete, so any use raises a warning at build time; otherwise it widens and
        /// forwards like the other setters.
        /// </summary>
        [Obsolete]
        public static void SetTargetVault(this IComponentTemplate componenttemplateIntf, IComponentTemplateVault argValue)
        {
            object _i = (object)argValue;
            componenttemplateIntf.SetTargetVault(_i);
        }

        [Obsolete]
        public static void SetLifecycleDefinition(this IComponentTemplate componenttemplateIntf, IComponentTemplateLifecyleDefinition argValue)
        {
            object _i = (object)argValue;
            componenttemplateIntf.SetLifecycleDefinition(_i);
        }

        [Obsolete]
        public static void SetRevisionNamingScheme(this IComponentTemplate componenttemplateIntf, IComponentTemplateRevisionNamingScheme argValue)
        {
            object _i = (object)argValue;
            componenttemplateIntf.SetRevisionNamingScheme(_i);
        }

        [Obsolete]
        public static void SetItemNamingTemplate(this IComponentTemplate componenttemplateIntf, IComponentTemplateItemNamingTemplate argValue)
        {
            object _i = (object)argValue;
            componenttemplateIntf.SetItemNamingTemplate(_i);
        }

        [Obsolete]
        public static void SetDefaultFolder(this IComponentTemplate componenttemplateIntf, IComponentTemplateDefaultFolder argValue)
        {
            object _i = (object)argValue;
            componenttemplateIntf.SetDefaultFolder(_i);
        }

        /// <summary>
        /// Replacing the whole parameter list is obsolete; GetParameters together with the list's
        /// Add, Remove and Contains wrappers works on entries of the returned list.
        /// </summary>
        [Obsolete]
        public static void SetParameters(this IComponentTemplate componenttemplateIntf, IComponentTemplateParameterList argValue)
        {
            object _i = (object)argValue;
            componenttemplateIntf.SetParameters(_i);
        }

        /// <summary>
        /// Model links are read through Internal_GetModelLinks, and there is no setter here;
        /// entries are changed with the list wrappers below.
        /// </summary>
        public static IComponentTemplateModelLinkList GetModelLinks(this IComponentTemplate componenttemplateIntf)
        {
            return componenttemplateIntf.Internal_GetModelLinks() as IComponentTemplateModelLinkList;
        }

        public static IComponentTemplateComponentTypeList GetComponentTypes(this IComponentTemplate componenttemplateIntf)
        {
            return componenttemplateIntf.Internal_GetComponentTypes() as IComponentTemplateComponentTypeList;
        }
    }

    /// <summary>
    /// Same void Add, void Remove and bool Contains shape as the template parameter list, applied
    /// to template model links.
    /// </summary>
    public static class IComponentTemplateModelLinkListHelper
    {
        public static void Add(this IComponentTemplateModelLinkList componenttemplatemodellinklistIntf, IComponentTemplateModelLink argModelLink)
        {
            object _i = (object)argModelLink;
            componenttemplatemodellinklistIntf.Add(_i);
        }

        public static void Remove(this IComponentTemplateModelLinkList componenttemplatemodellinklistIntf, IComponentTemplateModelLink argModelLink)
        {
            object _i = (object)argModelLink;
            componenttemplatemodellinklistIntf.Remove(_i);
        }

        public static bool Contains(this IComponentTemplateModelLinkList componenttemplatemodellinklistIntf, IComponentTemplateModelLink argModelLink)
        {
            object _i = (object)argModelLink;
            return componenttemplatemodellinklistIntf.Contains(_i);
        }

        /// <summary>
        /// argI is forwarded as given and the entry is narrowed to IComponentTemplateModelLink, or
        /// null on a type mismatch.
        /// </summary>
        public static IComponentTemplateModelLink Get(this IComponentTemplateModelLinkList componenttemplatemodellinklistIntf, int argI)
        {
            return componenttemplatemodellinklistIntf.Internal_Get(argI) as IComponentTemplateModelLink;
        }
    }
}
