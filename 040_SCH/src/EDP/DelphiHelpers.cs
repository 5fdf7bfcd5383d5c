/*
 * Extension methods give typed access to interfaces whose Internal_ members return values that
 * need narrowing, and to instance calls that take plain numbers or objects. Each object getter
 * forwards to its Internal_ call and narrows the result with as, so a result of any other type
 * comes back as null rather than throwing. Enum getters cast the raw number instead, and point and
 * rect getters wrap the result in a new value object. Setters and other calls go the other way,
 * casting an enum to Int32, a typed interface to object, or a value object to its interface before
 * calling the instance method of the same name. No state is kept here; each call reaches the
 * wrapped interface at once, and any needed call order belongs to the wrapped objects.
 */
using System;

namespace EDP
{
    /// <summary>
    /// Each getter narrows its Internal_ result with as, so a result that is not of the named type,
    /// or a null one, reaches the caller as null and should be checked before use.
    /// GetState_BaseType returns the same metadata interface, so a caller can climb a type chain by
    /// calling it again on each result. The two dictionaries come back string-keyed and read-only,
    /// and this helper does not narrow their entries.
    /// </summary>
    public static class IXLibTypeMetadataHelper
    {
        public static IXLibTypeMetadata GetState_BaseType(
            this IXLibTypeMetadata xlibtypemetadataIntf)
        {
            return xlibtypemetadataIntf.Internal_GetState_BaseType() as IXLibTypeMetadata;
        }

        public static IXLibReadOnlyDictionaryByString GetState_InheritedTypes(
            this IXLibTypeMetadata xlibtypemetadataIntf)
        {
            return xlibtypemetadataIntf.Internal_GetState_InheritedTypes() as IXLibReadOnlyDictionaryByString;
        }

        public static IXLibLString GetState_DisplayName(
            this IXLibTypeMetadata xlibtypemetadataIntf)
        {
            return xlibtypemetadataIntf.Internal_GetState_DisplayName() as IXLibLString;
        }

        public static IXLibLString GetState_Description(
            this IXLibTypeMetadata xlibtypemetadataIntf)
        {
            return xlibtypemetadataIntf.Internal_GetState_Description() as IXLibLString;
        }

        public static IXLibReadOnlyDictionaryByString GetState_Properties(
            this IXLibTypeMetadata xlibtypemetadataIntf)
        {
            return xlibtypemetadataIntf.Internal_GetState_Properties() as IXLibReadOnlyDictionaryByString;
        }
    }

    /// <summary>
    /// Entity getters return the entity's reference, its type metadata and its own property
    /// dictionary. The metadata result is an IXLibTypeMetadata, so the getters in
    /// IXLibTypeMetadataHelper apply to it directly. This is how a caller goes from an entity to
    /// the property definitions of its type.
    /// </summary>
    public static class IXLibEntityHelper
    {
        public static IXLibEntityReference GetState_Reference(this IXLibEntity xlibentityIntf)
        {
            return xlibentityIntf.Internal_GetState_Reference() as IXLibEntityReference;
        }

        public static IXLibTypeMetadata GetState_TypeMetadata(
            this IXLibEntity xlibentityIntf)
        {
            return xlibentityIntf.Internal_GetState_TypeMetadata() as IXLibTypeMetadata;
        }

        public static IXLibReadOnlyDictionaryByString GetState_Properties(
            this IXLibEntity xlibentityIntf)
        {
            return xlibentityIntf.Internal_GetState_Properties() as IXLibReadOnlyDictionaryByString;
        }
    }

    /// <summary>
    /// A value may be read as a list or as an entity reference, and each getter narrows on its own.
    /// Asking for a form the value does not hold gives whatever the Internal_ call returns,
    /// narrowed by as, which is null when that result is not of the asked type.
    /// </summary>
    public static class IXLibValueHelper
    {
        public static IXLibReadOnlyList GetState_List(this IXLibValue xlibvalueIntf)
        {
            return xlibvalueIntf.Internal_GetState_List() as IXLibReadOnlyList;
        }

        public static IXLibEntityReference GetState_EntityReference(this IXLibValue xlibvalueIntf)
        {
            return xlibvalueIntf.Internal_GetState_EntityReference() as IXLibEntityReference;
        }
    }

    /// <summary>
    /// Id, value and the two localized strings are each narrowed separately. Value comes back as
    /// IXLibValue, so the IXLibValueHelper getters can be used on it in turn.
    /// </summary>
    public static class IXLibEnumValueMetadataHelper
    {
        public static IXLibEnumValueId GetState_Id(
            this IXLibEnumValueMetadata xlibenumvaluemetadataIntf)
        {
            return xlibenumvaluemetadataIntf.Internal_GetState_Id() as IXLibEnumValueId;
        }

        public static IXLibValue GetState_Value(
            this IXLibEnumValueMetadata xlibenumvaluemetadataIntf)
        {
            return xlibenumvaluemetadataIntf.Internal_GetState_Value() as IXLibValue;
        }

        public static IXLibLString GetState_DisplayName(
            this IXLibEnumValueMetadata xlibenumvaluemetadataIntf)
        {
            return xlibenumvaluemetadataIntf.Internal_GetState_DisplayName() as IXLibLString;
        }

        public static IXLibLString GetState_Description(
            this IXLibEnumValueMetadata xlibenumvaluemetadataIntf)
        {
            return xlibenumvaluemetadataIntf.Internal_GetState_Description() as IXLibLString;
        }
    }

    /// <summary>
    /// Values is a string-keyed read-only dictionary. Its entries are returned as the dictionary
    /// holds them, and this helper does not narrow them, so a caller casts each entry itself.
    /// </summary>
    public static class IXLibEnumTypeMetadataHelper
    {
        public static IXLibLString GetState_DisplayName(
            this IXLibEnumTypeMetadata xlibenumtypemetadataIntf)
        {
            return xlibenumtypemetadataIntf.Internal_GetState_DisplayName() as IXLibLString;
        }

        public static IXLibLString GetState_Description(
            this IXLibEnumTypeMetadata xlibenumtypemetadataIntf)
        {
            return xlibenumtypemetadataIntf.Internal_GetState_Description() as IXLibLString;
        }

        public static IXLibReadOnlyDictionaryByString GetState_Values(
            this IXLibEnumTypeMetadata xlibenumtypemetadataIntf)
        {
            return xlibenumtypemetadataIntf.Internal_GetState_Values() as IXLibReadOnlyDictionaryByString;
        }
    }

    /// <summary>
    /// EnumType links a property to enum metadata that IXLibEnumTypeMetadataHelper can read.
    /// MinValue, MaxValue and DefaultValue each come back as IXLibValue and are null when the
    /// Internal_ result is not one. Nothing here compares them or checks that min does not exceed
    /// max.
    /// </summary>
    public static class IXLibPropertyMetadataHelper
    {
        public static IXLibPropertyId GetState_Id(
            this IXLibPropertyMetadata xlibpropertymetadataIntf)
        {
            return xlibpropertymetadataIntf.Internal_GetState_Id() as IXLibPropertyId;
        }

        public static IXLibLString GetState_DisplayName(
            this IXLibPropertyMetadata xlibpropertymetadataIntf)
        {
            return xlibpropertymetadataIntf.Internal_GetState_DisplayName() as IXLibLString;
        }

        public static IXLibLString GetState_Description(
            this IXLibPropertyMetadata xlibpropertymetadataIntf)
        {
            return xlibpropertymetadataIntf.Internal_GetState_Description() as IXLibLString;
        }

        public static IXLibEnumTypeMetadata GetState_EnumType(
            this IXLibPropertyMetadata xlibpropertymetadataIntf)
        {
            return xlibpropertymetadataIntf.Internal_GetState_EnumType() as IXLibEnumTypeMetadata;
        }

        public static IXLibValue GetState_MinValue(
            this IXLibPropertyMetadata xlibpropertymetadataIntf)
        {
            return xlibpropertymetadataIntf.Internal_GetState_MinValue() as IXLibValue;
        }

        public static IXLibValue GetState_MaxValue(
            this IXLibPropertyMetadata xlibpropertymetadataIntf)
        {
            return xlibpropertymetadataIntf.Internal_GetState_MaxValue() as IXLibValue;
        }

        public static IXLibValue GetState_DefaultValue(
            this IXLibPropertyMetadata xlibpropertymetadataIntf)
        {
            return xlibpropertymetadataIntf.Internal_GetState_DefaultValue() as IXLibValue;
        }
    }

    /// <summary>
    /// Parent returns another IXLibCategory, so a caller can climb the category tree by calling
    /// GetState_Parent on each result. A parent result that is not a category turns into null
    /// through as.
    /// </summary>
    public static class IXLibCategoryHelper
    {
        public static IXLibLString GetState_DisplayName(
            this IXLibCategory xlibcategoryIntf)
        {
            return xlibcategoryIntf.Internal_GetState_DisplayName() as IXLibLString;
        }

        public static IXLibCategory GetState_Parent(
            this IXLibCategory xlibcategoryIntf)
        {
            return xlibcategoryIntf.Internal_GetState_Parent() as IXLibCategory;
        }
    }

    /// <summary>
    /// Lookups take a string id and return one narrowed object. The list methods return
    /// IXLibReadOnlyList and leave its items as given. An id the provider does not resolve gives
    /// whatever the Internal_ call returns, narrowed by as.
    /// </summary>
    public static class IXLibTypeMetadataProviderHelper
    {
        public static IXLibReadOnlyList GetCategories(
            this IXLibTypeMetadataProvider xlibtypemetadataproviderIntf)
        {
            return xlibtypemetadataproviderIntf.Internal_GetCategories() as IXLibReadOnlyList;
        }

        /// <summary>
        /// The category id is passed through as given, with no trimming, case change or null check,
        /// so the matching rules belong to the provider.
        /// </summary>
        public static IXLibCategory GetCategory(
            this IXLibTypeMetadataProvider xlibtypemetadataproviderIntf,
            string /*System.String*/ argCategoryId)
        {
            return xlibtypemetadataproviderIntf.Internal_GetCategory(argCategoryId) as IXLibCategory;
        }

        public static IXLibReadOnlyList GetEnumTypes(
            this IXLibTypeMetadataProvider xlibtypemetadataproviderIntf)
        {
            return xlibtypemetadataproviderIntf.Internal_GetEnumTypes() as IXLibReadOnlyList;
        }

        public static IXLibEnumTypeMetadata GetEnumTypeMetadata(
            this IXLibTypeMetadataProvider xlibtypemetadataproviderIntf,
            string /*System.String*/ argEnumTypeId)
        {
            return xlibtypemetadataproviderIntf.Internal_GetEnumTypeMetadata(argEnumTypeId) as IXLibEnumTypeMetadata;
        }

        /// <summary>
        /// GetInheritedTypes and GetDerivedTypes both take a base type id and forward it unchanged.
        /// They differ only in which Internal_ call they reach.
        /// </summary>
        public static IXLibReadOnlyList GetInheritedTypes(
            this IXLibTypeMetadataProvider xlibtypemetadataproviderIntf,
            string /*System.String*/ argBaseTypeId)
        {
            return xlibtypemetadataproviderIntf.Internal_GetInheritedTypes(argBaseTypeId) as IXLibReadOnlyList;
        }

        public static IXLibReadOnlyList GetDerivedTypes(
            this IXLibTypeMetadataProvider xlibtypemetadataproviderIntf,
            string /*System.String*/ argBaseTypeId)
        {
            return xlibtypemetadataproviderIntf.Internal_GetDerivedTypes(argBaseTypeId) as IXLibReadOnlyList;
        }

        public static IXLibTypeMetadata GetTypeMetadata(
            this IXLibTypeMetadataProvider xlibtypemetadataproviderIntf,
            string /*System.String*/ argTypeId)
        {
            return xlibtypemetadataproviderIntf.Internal_GetTypeMetadata(argTypeId) as IXLibTypeMetadata;
        }
    }

    /// <summary>
    /// GetEntity returns the entity itself, while GetEntityReference returns only a reference for
    /// the same id string. Both forward the id with no check. GetEntitiesOfType takes a type id of
    /// the kind that GetTypeMetadata takes.
    /// </summary>
    public static class IXLibEntityProviderHelper
    {
        public static IXLibReadOnlyList GetAllEntities(this IXLibEntityProvider xlibentityproviderIntf)
        {
            return xlibentityproviderIntf.Internal_GetAllEntities() as IXLibReadOnlyList;
        }

        public static IXLibReadOnlyList GetEntitiesOfType(
            this IXLibEntityProvider xlibentityproviderIntf,
            string /*System.String*/ argTypeId)
        {
            return xlibentityproviderIntf.Internal_GetEntitiesOfType(argTypeId) as IXLibReadOnlyList;
        }

        public static IXLibEntity GetEntity(
            this IXLibEntityProvider xlibentityproviderIntf,
            string /*System.String*/ argEntityId)
        {
            return xlibentityproviderIntf.Internal_GetEntity(argEntityId) as IXLibEntity;
        }

        public static IXLibEntityReference GetEntityReference(
            this IXLibEntityProvider xlibentityproviderIntf,
            string /*System.String*/ argEntityId)
        {
            return xlibentityproviderIntf.Internal_GetEntityReference(argEntityId) as IXLibEntityReference;
        }
    }

    /// <summary>
    /// The index is passed through unchanged, and no range check happens here, so any bounds are up
    /// to the wrapped call.
    /// </summary>
    public static class IAutomaticReleaseResultHelper
    {
        public static IAutomaticReleaseItem GetReleasedItem(
            this IAutomaticReleaseResult automaticreleaseresultIntf,
            int /*System.Int32*/ argIndex)
        {
            return automaticreleaseresultIntf.Internal_GetReleasedItem(argIndex) as IAutomaticReleaseItem;
        }
    }

    public static class IAutomaticReleaseProgressCallbackHelper
    {
        /// <summary>
        /// The (object) cast decides the binding. An object argument can match only an instance
        /// Complete that accepts object, because this extension's parameter is typed. So the call
        /// cannot select this extension again and recurse.
        /// </summary>
        public static void Complete(
            this IAutomaticReleaseProgressCallback automaticreleaseprogresscallbackIntf,
            IAutomaticReleaseResult argReleaseResult)
        {
            automaticreleaseprogresscallbackIntf.Complete(
                (object)argReleaseResult);
        }
    }

    public static class IAutomaticReleaserHelper
    {
        /// <summary>
        /// This uses an explicit cast rather than as, so the result can never be null. Whatever
        /// number the call reports becomes the enum value, even a number the enum does not name.
        /// </summary>
        public static TAutomaticReleaseMode GetReleaseMode(this IAutomaticReleaser automaticreleaserIntf)
        {
            return (TAutomaticReleaseMode)automaticreleaserIntf.Internal_GetReleaseMode();
        }

        /// <summary>
        /// The mode goes over as its Int32 number. An Int32 does not convert back to
        /// TAutomaticReleaseMode, so the call binds to the instance SetReleaseMode and not to this
        /// extension.
        /// </summary>
        public static void SetReleaseMode(
            this IAutomaticReleaser automaticreleaserIntf,
            TAutomaticReleaseMode argValue)
        {
            automaticreleaserIntf.SetReleaseMode((Int32)argValue);
        }

        /// <summary>
        /// Returns the wrapped call's Boolean unchanged. The callback goes as object so that the
        /// call binds to the instance Run. The project file name is forwarded with no check.
        /// </summary>
        public static System.Boolean Run(
            this IAutomaticReleaser automaticreleaserIntf,
            string /*System.String*/ argProjectFileName,
            IAutomaticReleaseProgressCallback argCallback)
        {
            return automaticreleaserIntf.Run(argProjectFileName, (object)argCallback);
        }
    }

    public static class IComponentSearchHelper
    {
        /// <summary>
        /// argDestModel is never null, even when the call returns false. A result that already is a
        /// ModelIdentifier is handed back as the same object, and anything else goes to the
        /// ModelIdentifier constructor, whose new instance is returned. The Boolean from the
        /// wrapped call is returned as is and has no effect on whether the value gets wrapped.
        /// </summary>
        public static bool TrySelectModel(
            this IComponentSearch componentsearchIntf,
            string /*string*/ argModelType,
            out ModelIdentifier argDestModel)
        {
            // The local is interface-typed because the wrapped call's out parameter is
            // IModelIdentifier, and an out argument must match that type exactly.
            IModelIdentifier destModelDelphiCopy;

            var returnValue = componentsearchIntf.TrySelectModel(argModelType, out destModelDelphiCopy);
            // A null out value also fails this is test, so it is passed to the ModelIdentifier
            // constructor as well; the result in that case depends on the constructor.
            if (!(destModelDelphiCopy is ModelIdentifier))
            {
                destModelDelphiCopy = new ModelIdentifier(destModelDelphiCopy);
            }

            // This cast cannot fail, because the local now holds either the original
            // ModelIdentifier or the new wrapper.
            argDestModel = (ModelIdentifier)destModelDelphiCopy;

            return returnValue;
        }

    }

    /// <summary>
    /// GetParameter, GetRule and GetClass each take an index and narrow their result to the same
    /// IParameterProperties type. The index is forwarded without a range check.
    /// </summary>
    public static class INetPropertiesHelper
    {
        public static IParameterProperties GetParameter(
            this INetProperties netpropertiesIntf,
            int /*Integer*/ argIndex)
        {
            return netpropertiesIntf.Internal_GetParameter(argIndex) as IParameterProperties;
        }

        public static IParameterProperties GetRule(
            this INetProperties netpropertiesIntf,
            int /*Integer*/ argIndex)
        {
            return netpropertiesIntf.Internal_GetRule(argIndex) as IParameterProperties;
        }

        public static IParameterProperties GetClass(
            this INetProperties netpropertiesIntf,
            int /*Integer*/ argIndex)
        {
            return netpropertiesIntf.Internal_GetClass(argIndex) as IParameterProperties;
        }
    }

    /// <summary>
    /// A located hyperlink pairs a hyperlink with its region, and the region comes back as
    /// DXP.IRectangleD. Both are narrowed through as, so a mismatched result yields null.
    /// </summary>
    public static class ILocatedHyperlinkHelper
    {
        public static IHyperlink GetHyperlink(
            this ILocatedHyperlink locatedhyperlinkIntf)
        {
            return locatedhyperlinkIntf.Internal_GetHyperlink() as IHyperlink;
        }

        public static DXP.IRectangleD GetRegion(
            this ILocatedHyperlink locatedhyperlinkIntf)
        {
            return locatedhyperlinkIntf.Internal_GetRegion() as DXP.IRectangleD;
        }
    }

    public static class ILocatedHyperlinkListHelper
    {
        /// <summary>
        /// The index is forwarded unchanged. Each item comes back as an ILocatedHyperlink that the
        /// ILocatedHyperlinkHelper getters can read.
        /// </summary>
        public static ILocatedHyperlink GetLocatedHyperlinkByIndex(
            this ILocatedHyperlinkList locatedhyperlinklistIntf,
            int /*System.Int32*/ argIndex)
        {
            return locatedhyperlinklistIntf.Internal_GetLocatedHyperlinkByIndex(argIndex) as ILocatedHyperlink;
        }
    }

    public static class IGeneratedPageMetafileCanvasHelper
    {
        /// <summary>
        /// UIntPtrHelper.FromObject converts the handle rather than as, because UIntPtr is a value
        /// type and as cannot produce one.
        /// </summary>
        public static UIntPtr GetCanvasHandle(this IGeneratedPageMetafileCanvas generatedpagemetafilecanvasIntf)
        {
            return UIntPtrHelper.FromObject(generatedpagemetafilecanvasIntf.Internal_GetCanvasHandle());
        }

        public static ILocatedHyperlinkList GetHyperlinkList(
            this IGeneratedPageMetafileCanvas generatedpagemetafilecanvasIntf)
        {
            return generatedpagemetafilecanvasIntf.Internal_GetHyperlinkList() as ILocatedHyperlinkList;
        }

        /// <summary>
        /// This setter pairs with GetHyperlinkList. The list goes as object so that the call binds
        /// to the instance SetHyperlinkList rather than to this extension.
        /// </summary>
        public static void SetHyperlinkList(
            this IGeneratedPageMetafileCanvas generatedpagemetafilecanvasIntf,
            ILocatedHyperlinkList argHyperlinkList)
        {
            generatedpagemetafilecanvasIntf.SetHyperlinkList((object)argHyperlinkList);
        }
    }

    public static class IOutputGeneratorPrepareHelper
    {
        /// <summary>
        /// The three concrete record arguments are cast to their interfaces because the wrapped
        /// call takes IInputValues, IPageOptionsRecord and IPrinterOptionsRecord. Its Boolean
        /// result is returned unchanged.
        /// </summary>
        public static System.Boolean GeneratePageSetPrepare(
            this IOutputGeneratorPrepare outputgeneratorprepareIntf,
            InputValues argInputValues,
            PageOptionsRecord argPageOptions,
            PrinterOptionsRecord argPrinterOptions)
        {
            return outputgeneratorprepareIntf.GeneratePageSetPrepare(
                (IInputValues)argInputValues,
                (IPageOptionsRecord)argPageOptions,
                (IPrinterOptionsRecord)argPrinterOptions);
        }
    }

    public static class IOutputGeneratorUtilsHelper
    {
        /// <summary>
        /// This takes the same InputValues type as GeneratePageSetPrepare, passes it as
        /// IInputValues, and narrows the new page to IGeneratedPage.
        /// </summary>
        public static IGeneratedPage NewGeneratedPage(
            this IOutputGeneratorUtils outputgeneratorutilsIntf,
            InputValues argInputValues)
        {
            return outputgeneratorutilsIntf.Internal_NewGeneratedPage(
                (IInputValues)argInputValues) as IGeneratedPage;
        }

        /// <summary>
        /// The generator goes as object so that the instance SaveGeneratedPages is chosen. Its
        /// Boolean result is returned unchanged.
        /// </summary>
        public static System.Boolean SaveGeneratedPages(
            this IOutputGeneratorUtils outputgeneratorutilsIntf,
            IOutputGenerator argOutputGenerator)
        {
            return outputgeneratorutilsIntf.SaveGeneratedPages((object)argOutputGenerator);
        }
    }

    public static class IBomPartChoiceEnumeratorHelper
    {
        public static IBomPartChoice GetCurrent(
            this IBomPartChoiceEnumerator bompartchoiceenumeratorIntf)
        {
            return bompartchoiceenumeratorIntf.Internal_GetCurrent() as IBomPartChoice;
        }
    }

    /// <summary>
    /// The list can be read in two ways: step through it with the enumerator, whose current item
    /// IBomPartChoiceEnumeratorHelper.GetCurrent narrows, or index it directly with GetItem.
    /// Neither path does a range check here.
    /// </summary>
    public static class IBomPartChoiceListHelper
    {
        public static IBomPartChoiceEnumerator GetEnumerator(
            this IBomPartChoiceList bompartchoicelistIntf)
        {
            return bompartchoicelistIntf.Internal_GetEnumerator() as IBomPartChoiceEnumerator;
        }

        public static IBomPartChoice GetItem(
            this IBomPartChoiceList bompartchoicelistIntf,
            int /*System.Int32*/ argIndex)
        {
            return bompartchoicelistIntf.Internal_GetItem(argIndex) as IBomPartChoice;
        }
    }
    public static class IDrawingItemHelper
    {
        /// <summary>
        /// Item type and line size come back by explicit enum casts, so any number the item reports
        /// becomes an enum value, named or not.
        /// </summary>
        public static TDrawingItemType GetItemType(this IDrawingItem drawingitemIntf)
        {
            return (TDrawingItemType)drawingitemIntf.Internal_GetItemType();
        }

        public static TDrawingLineSize GetLineSize(this IDrawingItem drawingitemIntf)
        {
            return (TDrawingLineSize)drawingitemIntf.Internal_GetLineSize();
        }

        /// <summary>
        /// Each setter sends the enum as Int32. That argument cannot convert back to the enum, so
        /// the call binds to the instance setter.
        /// </summary>
        public static void SetItemType(
            this IDrawingItem drawingitemIntf,
            TDrawingItemType argValue)
        {
            drawingitemIntf.SetItemType((Int32)argValue);
        }

        public static void SetLineSize(
            this IDrawingItem drawingitemIntf,
            TDrawingLineSize argValue)
        {
            drawingitemIntf.SetLineSize((Int32)argValue);
        }

        /// <summary>
        /// The colour stays a plain Int32 in both directions, with no conversion or range check, so
        /// callers work with the same number the item stores.
        /// </summary>
        public static /*TColor*/ Int32 GetColor(
            this IDrawingItem drawingitemIntf)
        {
            return drawingitemIntf.Internal_GetColor();
        }

        public static void SetColor(
            this IDrawingItem drawingitemIntf,
            Int32 /*TColor*/ argValue)
        {
            drawingitemIntf.SetColor((Int32)argValue);
        }


    }

    public static class ICommentThreadHelper
    {
        /// <summary>
        /// The kind is read by an explicit enum cast, not by as, so it is never null.
        /// </summary>
        public static TCommentThreadKind GetKind(this ICommentThread commentthreadIntf)
        {
            return (TCommentThreadKind)commentthreadIntf.Internal_GetKind();
        }

        public static IUserProfile GetAssignedTo(
            this ICommentThread commentthreadIntf)
        {
            return commentthreadIntf.Internal_GetAssignedTo() as IUserProfile;
        }

        public static void SetKind(
            this ICommentThread commentthreadIntf,
            TCommentThreadKind argValue)
        {
            commentthreadIntf.SetKind((Int32)argValue);
        }

        /// <summary>
        /// The list is delivered through an out parameter rather than a return value, and the
        /// caller's variable is forwarded straight to the instance GetComments.
        /// </summary>
        public static void GetComments(
            this ICommentThread commentthreadIntf,
            out ICommentList argComments)
        {
            commentthreadIntf.GetComments(out argComments);
        }

        /// <summary>
        /// Returns Internal_Clone's result narrowed to ICommentThread; how much of the thread is
        /// copied is decided by that call.
        /// </summary>
        public static ICommentThread Clone(this ICommentThread commentthreadIntf)
        {
            return commentthreadIntf.Internal_Clone() as ICommentThread;
        }
    }

    public static class ICommentCarrierHelper
    {
        /// <summary>
        /// The executor is read with as and written as object, so this getter and setter pair goes
        /// through the same loosely typed slot on the carrier.
        /// </summary>
        public static ICommentCarrierCommandExecutor GetCommandExecutor(
            this ICommentCarrier commentcarrierIntf)
        {
            return commentcarrierIntf.Internal_GetCommandExecutor() as ICommentCarrierCommandExecutor;
        }

        public static void SetCommandExecutor(
            this ICommentCarrier commentcarrierIntf,
            ICommentCarrierCommandExecutor argValue)
        {
            commentcarrierIntf.SetCommandExecutor((object)argValue);
        }
    }

    public static class ICommentDrawingItemCarrierHelper
    {
        /// <summary>
        /// Line size and colour are handled here exactly as in IDrawingItemHelper, but on the
        /// carrier that ICommentService.GetDrawingItemCarrier returns for a document kind and item
        /// type.
        /// </summary>
        public static TDrawingLineSize GetLineSize(
            this ICommentDrawingItemCarrier commentdrawingitemcarrierIntf)
        {
            return (TDrawingLineSize)commentdrawingitemcarrierIntf.Internal_GetLineSize();
        }

        public static void SetLineSize(
            this ICommentDrawingItemCarrier commentdrawingitemcarrierIntf,
            TDrawingLineSize argValue)
        {
            commentdrawingitemcarrierIntf.SetLineSize((Int32)argValue);
        }

        public static /*TColor*/ Int32 GetColor(
            this ICommentDrawingItemCarrier commentdrawingitemcarrierIntf)
        {
            return commentdrawingitemcarrierIntf.Internal_GetColor();
        }

        public static void SetColor(
            this ICommentDrawingItemCarrier commentdrawingitemcarrierIntf,
            Int32 /*TColor*/ argValue)
        {
            commentdrawingitemcarrierIntf.SetColor((Int32)argValue);
        }


    }

    public static class IPolylineDrawingItemHelper
    {
        /// <summary>
        /// Each call constructs a new DXP.Point around the IPoint result. If as yields null, that
        /// null goes to the constructor.
        /// </summary>
        public static DXP.Point GetVertex(
            this IPolylineDrawingItem polylinedrawingitemIntf,
            int /*System.Int32*/ argIndex)
        {
            return new DXP.Point(polylinedrawingitemIntf.Internal_GetVertex(argIndex) as DXP.IPoint);
        }

        /// <summary>
        /// The DXP.Point is passed as its IPoint interface, the type the instance AddVertex takes.
        /// </summary>
        public static void AddVertex(
            this IPolylineDrawingItem polylinedrawingitemIntf,
            DXP.Point argPoint)
        {
            polylinedrawingitemIntf.AddVertex((DXP.IPoint)argPoint);
        }
    }

    public static class ICommentListHelper
    {
        public static IComment GetComment(
            this ICommentList commentlistIntf,
            int /*System.Int32*/ argIndex)
        {
            return commentlistIntf.Internal_GetComment(argIndex) as IComment;
        }
    }

    public static class ICommentThreadGraphicalHelper
    {
        /// <summary>
        /// The index is forwarded unchanged, and the item comes back narrowed to IDrawingItem.
        /// </summary>
        public static IDrawingItem GetDrawingItem(
            this ICommentThreadGraphical commentthreadgraphicalIntf,
            int /*System.Int32*/ argIndex)
        {
            return commentthreadgraphicalIntf.Internal_GetDrawingItem(argIndex) as IDrawingItem;
        }

        public static void AddDrawingItem(
            this ICommentThreadGraphical commentthreadgraphicalIntf,
            IDrawingItem argItem)
        {
            commentthreadgraphicalIntf.AddDrawingItem((object)argItem);
        }

        /// <summary>
        /// The item type goes across as Int32, and the result is narrowed to IDrawingItem. This
        /// helper does not call AddDrawingItem, so creating an item and adding it to the thread are
        /// separate steps.
        /// </summary>
        public static IDrawingItem CreateDrawingItem(
            this ICommentThreadGraphical commentthreadgraphicalIntf,
            TDrawingItemType argItemType)
        {
            return commentthreadgraphicalIntf.Internal_CreateDrawingItem((Int32)argItemType) as IDrawingItem;
        }
    }

    public static class ICommentThreadListHelper
    {
        /// <summary>
        /// Threads are fetched by index with no range check here, and each is narrowed to
        /// ICommentThread.
        /// </summary>
        public static ICommentThread GetThread(
            this ICommentThreadList commentthreadlistIntf,
            int /*System.Int32*/ argIndex)
        {
            return commentthreadlistIntf.Internal_GetThread(argIndex) as ICommentThread;
        }
    }

    public static class ICommentServiceHelper
    {
        /// <summary>
        /// The Boolean answer comes back as the return value and an explanatory string comes back
        /// through argMessage. The project is passed as object, and both document strings are
        /// forwarded unchanged.
        /// </summary>
        public static System.Boolean CommentingAvailable(
            this ICommentService commentserviceIntf,
            DXP.IDXPProject argProject,
            string /*System.String*/ argDocumentUniqueId,
            string /*System.String*/ argDocumentName,
            out string /*System.String*/ argMessage)
        {
            return commentserviceIntf.CommentingAvailable(
                (object)argProject,
                argDocumentUniqueId,
                argDocumentName,
                out argMessage);
        }

        /// <summary>
        /// A thread is looked up by the pair of managed project GUID and thread id. Both strings
        /// are forwarded unchanged.
        /// </summary>
        public static ICommentThread GetCommentThread(
            this ICommentService commentserviceIntf,
            string /*System.String*/ argManagedProjectGUID,
            string /*System.String*/ argThreadId)
        {
            return commentserviceIntf.Internal_GetCommentThread(argManagedProjectGUID, argThreadId) as ICommentThread;
        }

        /// <summary>
        /// This only creates a graphical thread; it is added to a document by a separate
        /// AddCommentThread call.
        /// </summary>
        public static ICommentThreadGraphical CreateCommentThreadGraphical(
            this ICommentService commentserviceIntf)
        {
            return commentserviceIntf.Internal_CreateCommentThreadGraphical() as ICommentThreadGraphical;
        }

        /// <summary>
        /// The thread goes as object, and argBitmap is a uint forwarded unchanged beside it.
        /// </summary>
        public static void AddCommentThread(
            this ICommentService commentserviceIntf,
            ICommentThread argCommentThread,
            uint /*System.LongWord*/ argBitmap)
        {
            commentserviceIntf.AddCommentThread((object)argCommentThread, argBitmap);
        }

        public static void UpdateCommentThread(
            this ICommentService commentserviceIntf,
            ICommentThread argCommentThread)
        {
            commentserviceIntf.UpdateCommentThread((object)argCommentThread);
        }

        public static ICommentThreadList GetDocumentCommentThreads(
            this ICommentService commentserviceIntf,
            string /*System.String*/ argManagedProjectGUID,
            string /*System.String*/ argDocumentUniqueId)
        {
            return commentserviceIntf.Internal_GetDocumentCommentThreads(argManagedProjectGUID, argDocumentUniqueId) as ICommentThreadList;
        }

        /// <summary>
        /// This differs from GetDocumentCommentThreads only by the extra document name it forwards.
        /// The result is narrowed the same way.
        /// </summary>
        public static ICommentThreadList GetDocumentCommentThreadsEx(
            this ICommentService commentserviceIntf,
            string /*System.String*/ argManagedProjectGUID,
            string /*System.String*/ argDocumentUniqueId,
            string /*System.String*/ argDocumentName)
        {
            return commentserviceIntf.Internal_GetDocumentCommentThreadsEx(argManagedProjectGUID, argDocumentUniqueId, argDocumentName) as ICommentThreadList;
        }

        /// <summary>
        /// The item type enum goes across as Int32, together with the unchanged document kind
        /// string.
        /// </summary>
        public static ICommentDrawingItemCarrier GetDrawingItemCarrier(
            this ICommentService commentserviceIntf,
            string /*System.String*/ argDocumentKind,
            TDrawingItemType argItemType)
        {
            return commentserviceIntf.Internal_GetDrawingItemCarrier(argDocumentKind, (Int32)argItemType) as ICommentDrawingItemCarrier;
        }

        /// <summary>
        /// Only the alignment enum is converted, to Int32. The ids, coordinates and header strings
        /// are forwarded in the order they are received.
        /// </summary>
        public static void ShowCommentThreadPopupEx(
            this ICommentService commentserviceIntf,
            string /*System.String*/ argManagedProjectGUID,
            string /*System.String*/ argThreadId,
            int /*System.Int32*/ argX,
            int /*System.Int32*/ argY,
            TPopupHorizontalAlignment argHorizontalAlignment,
            string /*System.String*/ argHeaderText,
            string /*System.String*/ argHeaderTooltip)
        {
            commentserviceIntf.ShowCommentThreadPopupEx(argManagedProjectGUID, argThreadId, argX, argY, (Int32)argHorizontalAlignment, argHeaderText, argHeaderTooltip);
        }

        /// <summary>
        /// The search query is forwarded as given, and the result is narrowed to IUserProfileList.
        /// </summary>
        public static IUserProfileList SearchUsers(
            this ICommentService commentserviceIntf,
            string /*System.String*/ argSearchQuery)
        {
            return commentserviceIntf.Internal_SearchUsers(argSearchQuery) as IUserProfileList;
        }

        /// <summary>
        /// Placed requirement threads are looked up by managed project GUID and requirement item
        /// id, and come back in the same ICommentThreadList type as document threads.
        /// </summary>
        public static ICommentThreadList GetPlacedRequirementThreads(
            this ICommentService commentserviceIntf,
            string /*System.String*/ argManagedProjectGUID,
            string /*System.String*/ argRequirementItemId)
        {
            return commentserviceIntf.Internal_GetPlacedRequirementThreads(argManagedProjectGUID, argRequirementItemId) as ICommentThreadList;
        }
    }

    public static class ICommentServerModuleHelper
    {
        /// <summary>
        /// This is the entry point to the comment service, narrowed to ICommentService so that the
        /// ICommentServiceHelper methods can be used on it.
        /// </summary>
        public static ICommentService GetCommentService(
            this ICommentServerModule commentservermoduleIntf)
        {
            return commentservermoduleIntf.Internal_GetCommentService() as ICommentService;
        }
    }

    /// <summary>
    /// Parent, top parent and clone results all come back as ICMP_Object. SetParentObject and
    /// CopyFrom pass their argument as object so that they bind to the instance methods. Clone
    /// returns a narrowed result, while CopyFrom returns nothing and acts on the object it is
    /// called on.
    /// </summary>
    public static class ICMP_ObjectHelper
    {
        public static ICMP_Object GetParentObject(
            this ICMP_Object cmp_objectIntf)
        {
            return cmp_objectIntf.Internal_GetParentObject() as ICMP_Object;
        }

        public static void SetParentObject(
            this ICMP_Object cmp_objectIntf,
            ICMP_Object argValue)
        {
            cmp_objectIntf.SetParentObject((object)argValue);
        }

        public static ICMP_Object GetTopParent(
            this ICMP_Object cmp_objectIntf)
        {
            return cmp_objectIntf.Internal_GetTopParent() as ICMP_Object;
        }

        public static ICMP_Object Clone(
            this ICMP_Object cmp_objectIntf)
        {
            return cmp_objectIntf.Internal_Clone() as ICMP_Object;
        }

        public static void CopyFrom(
            this ICMP_Object cmp_objectIntf,
            ICMP_Object argSourceObject)
        {
            cmp_objectIntf.CopyFrom((object)argSourceObject);
        }
    }

    public static class ICMP_GeometryHelper
    {
        /// <summary>
        /// The bounding rect comes back as a new CMP_Rect built around the ICMP_Rect result.
        /// </summary>
        public static CMP_Rect GetBoundingRect(
            this ICMP_Geometry cmp_geometryIntf)
        {
            return new CMP_Rect(cmp_geometryIntf.Internal_GetBoundingRect() as ICMP_Rect);
        }
    }

    /// <summary>
    /// The getters build a new CMP_Point around each ICMP_Point result, and the setters pass a
    /// CMP_Point as ICMP_Point. Start and end points therefore go through the same pair of
    /// conversions in both directions.
    /// </summary>
    public static class ICMP_SegmentGeometryHelper
    {
        public static CMP_Point GetStartPoint(
            this ICMP_SegmentGeometry cmp_segmentgeometryIntf)
        {
            return new CMP_Point(cmp_segmentgeometryIntf.Internal_GetStartPoint() as ICMP_Point);
        }

        public static void SetStartPoint(
            this ICMP_SegmentGeometry cmp_segmentgeometryIntf,
            CMP_Point argValue)
        {
            cmp_segmentgeometryIntf.SetStartPoint((ICMP_Point)argValue);
        }

        public static CMP_Point GetEndPoint(
            this ICMP_SegmentGeometry cmp_segmentgeometryIntf)
        {
            return new CMP_Point(cmp_segmentgeometryIntf.Internal_GetEndPoint() as ICMP_Point);
        }

        public static void SetEndPoint(
            this ICMP_SegmentGeometry cmp_segmentgeometryIntf,
            CMP_Point argValue)
        {
            cmp_segmentgeometryIntf.SetEndPoint((ICMP_Point)argValue);
        }
    }

    public static class ICMP_DifferenceHelper
    {
        /// <summary>
        /// The source difference goes as object so that the instance CopyFrom is chosen over this
        /// extension.
        /// </summary>
        public static void CopyFrom(
            this ICMP_Difference cmp_differenceIntf,
            ICMP_Difference argSourceDifference)
        {
            cmp_differenceIntf.CopyFrom((object)argSourceDifference);
        }
    }

    public static class ICMP_PropertyDifferenceHelper
    {
        /// <summary>
        /// The kind comes from an explicit cast of the reported number, so it is never null.
        /// </summary>
        public static TCMP_PropertyDifferenceKind GetKind(
            this ICMP_PropertyDifference cmp_propertydifferenceIntf)
        {
            return (TCMP_PropertyDifferenceKind)cmp_propertydifferenceIntf.Internal_GetKind();
        }
    }

    public static class ICMP_RectGeometryHelper
    {
        /// <summary>
        /// The centre point uses the same CMP_Point conversion in both directions as the segment
        /// geometry's start and end points.
        /// </summary>
        public static CMP_Point GetCenterPoint(
            this ICMP_RectGeometry cmp_rectgeometryIntf)
        {
            return new CMP_Point(cmp_rectgeometryIntf.Internal_GetCenterPoint() as ICMP_Point);
        }

        public static void SetCenterPoint(
            this ICMP_RectGeometry cmp_rectgeometryIntf,
            CMP_Point argValue)
        {
            cmp_rectgeometryIntf.SetCenterPoint((ICMP_Point)argValue);
        }
    }

    public static class ICMP_PrimitiveHelper
    {
        public static CMP_Point GetLocation(
            this ICMP_Primitive cmp_primitiveIntf)
        {
            return new CMP_Point(cmp_primitiveIntf.Internal_GetLocation() as ICMP_Point);
        }

        public static void SetLocation(
            this ICMP_Primitive cmp_primitiveIntf,
            CMP_Point argValue)
        {
            cmp_primitiveIntf.SetLocation((ICMP_Point)argValue);
        }

        /// <summary>
        /// Net and layers are read with as and written as object. Start and end layers are separate
        /// slots, each with its own getter and setter.
        /// </summary>
        public static ICMP_Net GetNet(
            this ICMP_Primitive cmp_primitiveIntf)
        {
            return cmp_primitiveIntf.Internal_GetNet() as ICMP_Net;
        }

        public static void SetNet(
            this ICMP_Primitive cmp_primitiveIntf,
            ICMP_Net argValue)
        {
            cmp_primitiveIntf.SetNet((object)argValue);
        }

        public static ICMP_Layer GetStartLayer(
            this ICMP_Primitive cmp_primitiveIntf)
        {
            return cmp_primitiveIntf.Internal_GetStartLayer() as ICMP_Layer;
        }

        public static void SetStartLayer(
            this ICMP_Primitive cmp_primitiveIntf,
            ICMP_Layer argValue)
        {
            cmp_primitiveIntf.SetStartLayer((object)argValue);
        }

        public static ICMP_Layer GetEndLayer(
            this ICMP_Primitive cmp_primitiveIntf)
        {
            return cmp_primitiveIntf.Internal_GetEndLayer() as ICMP_Layer;
        }

        public static void SetEndLayer(
            this ICMP_Primitive cmp_primitiveIntf,
            ICMP_Layer argValue)
        {
            cmp_primitiveIntf.SetEndLayer((object)argValue);
        }

        /// <summary>
        /// GetWorldPoint and GetLocalPoint mirror each other. Both send a CMP_Point as ICMP_Point
        /// and wrap the result in a new CMP_Point, and the transform itself happens in the wrapped
        /// calls.
        /// </summary>
        public static CMP_Point GetWorldPoint(
            this ICMP_Primitive cmp_primitiveIntf,
            CMP_Point argLocalPoint)
        {
            return new CMP_Point(cmp_primitiveIntf.Internal_GetWorldPoint((ICMP_Point)argLocalPoint) as ICMP_Point);
        }

        public static CMP_Point GetLocalPoint(
            this ICMP_Primitive cmp_primitiveIntf,
            CMP_Point argWorldPoint)
        {
            return new CMP_Point(cmp_primitiveIntf.Internal_GetLocalPoint((ICMP_Point)argWorldPoint) as ICMP_Point);
        }

        public static CMP_Rect GetBoundingRect(
            this ICMP_Primitive cmp_primitiveIntf)
        {
            return new CMP_Rect(cmp_primitiveIntf.Internal_GetBoundingRect() as ICMP_Rect);
        }
    }

    public static class ICMP_GroupHelper
    {
        /// <summary>
        /// Primitives come back narrowed to ICMP_PrimitiveList; the group itself is not changed by
        /// this read.
        /// </summary>
        public static ICMP_PrimitiveList GetPrimitives(
            this ICMP_Group cmp_groupIntf)
        {
            return cmp_groupIntf.Internal_GetPrimitives() as ICMP_PrimitiveList;
        }
    }

    public static class ICMP_StackPrimitiveHelper
    {
        /// <summary>
        /// The geometry is narrowed to ICMP_StackGeometry rather than to the general geometry
        /// interface.
        /// </summary>
        public static ICMP_StackGeometry GetGeometry(
            this ICMP_StackPrimitive cmp_stackprimitiveIntf)
        {
            return cmp_stackprimitiveIntf.Internal_GetGeometry() as ICMP_StackGeometry;
        }
    }

    public static class ICMP_LayerHelper
    {
        public static TCMP_LayerKind GetLayerKind(
            this ICMP_Layer cmp_layerIntf)
        {
            return (TCMP_LayerKind)cmp_layerIntf.Internal_GetLayerKind();
        }

        /// <summary>
        /// The kind is passed as Int32 to the instance GetIsOfKind, whose Boolean is returned
        /// unchanged. This helper does no comparison of its own.
        /// </summary>
        public static System.Boolean GetIsOfKind(
            this ICMP_Layer cmp_layerIntf,
            TCMP_LayerKind argKind)
        {
            return cmp_layerIntf.GetIsOfKind((Int32)argKind);
        }
    }

    public static class ICMP_PhysicalLayerHelper
    {
        /// <summary>
        /// Orientation is read by an explicit enum cast and written as Int32. GetParentStack
        /// narrows its result to ICMP_SubStack.
        /// </summary>
        public static TCMP_LayerOrientation GetLayerOrientation(
            this ICMP_PhysicalLayer cmp_physicallayerIntf)
        {
            return (TCMP_LayerOrientation)cmp_physicallayerIntf.Internal_GetLayerOrientation();
        }

        public static void SetLayerOrientation(
            this ICMP_PhysicalLayer cmp_physicallayerIntf,
            TCMP_LayerOrientation argValue)
        {
            cmp_physicallayerIntf.SetLayerOrientation((Int32)argValue);
        }

        public static ICMP_SubStack GetParentStack(
            this ICMP_PhysicalLayer cmp_physicallayerIntf)
        {
            return cmp_physicallayerIntf.Internal_GetParentStack() as ICMP_SubStack;
        }
    }

    public static class ICMP_ComparerBaseHelper
    {
        /// <summary>
        /// Option names and option values come back as two separate ICMP_StringList objects, and
        /// this helper does not pair them.
        /// </summary>
        public static ICMP_StringList GetSupportedOptionNames(
            this ICMP_ComparerBase cmp_comparerbaseIntf)
        {
            return cmp_comparerbaseIntf.Internal_GetSupportedOptionNames() as ICMP_StringList;
        }

        public static ICMP_StringList GetSupportedOptionValues(
            this ICMP_ComparerBase cmp_comparerbaseIntf)
        {
            return cmp_comparerbaseIntf.Internal_GetSupportedOptionValues() as ICMP_StringList;
        }
    }
}
