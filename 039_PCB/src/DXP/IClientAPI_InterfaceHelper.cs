/*
 * Extension methods on IClientAPI_Interface let callers use typed C# values while the interface
 * itself takes and returns looser forms. Enums travel as int, interface arguments as object, and
 * size and font records as their ItagSIZE and ItagLOGFONTW interfaces. Getters call the matching
 * Internal_ member and rebuild the typed value; setters convert their argument and forward it.
 * Each method makes one forwarding call, holds no state and can be called in any order.
 */
using System;

namespace DXP
{
    // TClientAPI_InterfaceHelper is a static class with all the methods with special marshalling 
    // in the IClientAPI_Interface interface
    public static class IClientAPI_InterfaceHelper
    {

        // TClientAPI_InterfaceHelper - IClientAPI_Interface methods with special marshalling
        // Methods with "record", "model" or "out" arguments or return types
        public static void BeginCursor(this IClientAPI_Interface clientapi_interfaceIntf, int argCursor)
        {
            // argCursor is already an int, so this cast changes nothing and the value reaches
            // BeginCursor as given.
            int LocalArgCursor = (int)argCursor;
            clientapi_interfaceIntf.BeginCursor(LocalArgCursor);

        }

        public static bool SameFileName(this IClientAPI_Interface clientapi_interfaceIntf, string argS1, string argS2, DXP.TMatchFileNameKind argMatchFileNameKind)
        {
            // The match kind crosses the interface as its underlying integer, while both file
            // names are forwarded untouched.
            int LocalArgMatchFileNameKind = (int)argMatchFileNameKind;
            bool Result = (bool)clientapi_interfaceIntf.SameFileName(argS1, argS2, LocalArgMatchFileNameKind);
            return Result;

        }


        public static DXP.TagSIZE GetFavoritesThumbnailSize(this IClientAPI_Interface clientapi_interfaceIntf)
        {
            object this_ = clientapi_interfaceIntf.Internal_GetFavoritesThumbnailSize();
            // The raw result is read through the ItagSIZE interface and wrapped in a new TagSIZE,
            // so callers get the record type rather than the interface.
            return new DXP.TagSIZE(this_ as DXP.ItagSIZE);
        }

        public static void SetFavoritesThumbnailSize(this IClientAPI_Interface clientapi_interfaceIntf, DXP.TagSIZE argValue)
        {
            // The assignment needs a conversion from TagSIZE to ItagSIZE, because the interface's
            // setter only accepts the interface form.
            DXP.ItagSIZE LocalArgValue = argValue;
            clientapi_interfaceIntf.SetFavoritesThumbnailSize(LocalArgValue);
        }


        public static DXP.TDocumentsBarGrouping GetGroupingInDocumentsBar(this IClientAPI_Interface clientapi_interfaceIntf)
        {
            // Casting an int to an enum does no range check, so an integer with no matching
            // TDocumentsBarGrouping member comes back as an unnamed enum value rather than an
            // exception.
            int this_ = (int)clientapi_interfaceIntf.Internal_GetGroupingInDocumentsBar();
            return (DXP.TDocumentsBarGrouping)this_;
        }

        public static void SetGroupingInDocumentsBar(this IClientAPI_Interface clientapi_interfaceIntf, DXP.TDocumentsBarGrouping argValue)
        {
            int LocalArgValue = (int)argValue;
            clientapi_interfaceIntf.SetGroupingInDocumentsBar(LocalArgValue);

        }

        public static DXP.TConfirmationOption GetReloadDocumentsModifiedOutside(this IClientAPI_Interface clientapi_interfaceIntf)
        {
            // Same unchecked int-to-enum conversion as the documents bar getter, here into
            // TConfirmationOption.
            int this_ = (int)clientapi_interfaceIntf.Internal_GetReloadDocumentsModifiedOutside();
            return (DXP.TConfirmationOption)this_;
        }

        public static void SetReloadDocumentsModifiedOutside(this IClientAPI_Interface clientapi_interfaceIntf, DXP.TConfirmationOption argValue)
        {
            int LocalArgValue = (int)argValue;
            clientapi_interfaceIntf.SetReloadDocumentsModifiedOutside(LocalArgValue);

        }

        public static void Synchronize(this IClientAPI_Interface clientapi_interfaceIntf, DXP.IThreadSynchronize argSync)
        {
            // The cast is to the parameter's own type, so it only changes the static type to
            // object, and a null argument is forwarded as null.
            object LocalArgSync = (DXP.IThreadSynchronize)argSync;
            clientapi_interfaceIntf.Synchronize(LocalArgSync);

        }

        public static void RemoveSynchronize(this IClientAPI_Interface clientapi_interfaceIntf, DXP.IThreadSynchronize argSync)
        {
            object LocalArgSync = (DXP.IThreadSynchronize)argSync;
            // The helper keeps no record of what was passed to Synchronize, so pairing the two
            // calls is left to the caller.
            clientapi_interfaceIntf.RemoveSynchronize(LocalArgSync);

        }

        public static DXP.ITranslationManager GetTranslationManager(this IClientAPI_Interface clientapi_interfaceIntf)
        {
            object Result = (Object)clientapi_interfaceIntf.Internal_GetTranslationManager();
            // as yields null instead of throwing when the returned object does not implement
            // ITranslationManager, so callers must check for null.
            return Result as DXP.ITranslationManager;
        }

        public static DXP.IOptionsManager GetOptionsManager(this IClientAPI_Interface clientapi_interfaceIntf)
        {
            object Result = (Object)clientapi_interfaceIntf.Internal_GetOptionsManager();
            return Result as DXP.IOptionsManager;
        }

        public static bool UpdateFont(this IClientAPI_Interface clientapi_interfaceIntf, ref DXP.TagLOGFONTW argFont)
        {
            // The record goes in as ItagLOGFONTW by ref, so the callee can change it or replace
            // the reference.
            DXP.ItagLOGFONTW LocalArgFont = argFont;
            bool Result = (bool)clientapi_interfaceIntf.UpdateFont(ref LocalArgFont);
            // If the callee put back some other ItagLOGFONTW implementation, it is wrapped in a
            // new TagLOGFONTW. That lets the cast on the next line succeed and keeps the caller's
            // variable at its concrete type.
            if (!(LocalArgFont is DXP.TagLOGFONTW)) LocalArgFont = new DXP.TagLOGFONTW(LocalArgFont);
            argFont = (DXP.TagLOGFONTW)LocalArgFont;
            return Result;
        }

        public static DXP.IAnalyticsMonitor GetAnalyticsMonitor(this IClientAPI_Interface clientapi_interfaceIntf)
        {
            // The same call-then-as pattern as the other getters: a mismatched result reaches the
            // caller as null.
            object Result = (Object)clientapi_interfaceIntf.Internal_GetAnalyticsMonitor();
            return Result as DXP.IAnalyticsMonitor;
        }

    }
}
