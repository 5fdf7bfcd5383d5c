/*
 * Declares late-bound COM interfaces for calling external objects that handle analytics tracking,
 * aspect plugins and views, navigation history, and batch naming and release. Each interface is
 * marked InterfaceIsIDispatch, so every call goes through IDispatch and is routed by its DispId
 * number, not by a vtable slot. All interfaces carry one identical Guid, so the DispIds, not the
 * interface type, select the member that runs. Members typed object pass external objects through
 * without a managed interface.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IAnalyticsMonitor
{
       /// <summary>
       /// The member name here serves only managed callers. Renaming it leaves the call unchanged,
       /// but changing the DispId sends the call to a different member or makes it fail.
       /// </summary>
       [DispId(4547)]
       bool GetEnabled();

       [DispId(4551)]
       void TrackFeature(string argScope,
                       string argFeature);

       [DispId(4552)]
       void TrackFeatureStart(string argScope,
                       string argFeature);

       [DispId(4553)]
       void TrackFeatureStop(string argScope,
                       string argFeature);

       [DispId(4554)]
       void TrackFeatureCancel(string argScope,
                       string argFeature);

       [DispId(4555)]
       void TrackFeatureValue(string argScope,
                       string argFeature,
                       int argValue);

       /// <summary>
       /// In a dispatch call the bool argument travels as a VARIANT_BOOL, in which true is -1
       /// rather than 1.
       /// </summary>
       [DispId(4556)]
       void TrackFeatureBoolean(string argScope,
                       string argFeature,
                       bool argValue);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IAnalyticsReporter
{
       [DispId(4561)]
       void ReportState();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IAspectPlugin
{
       [DispId(3244)]
       string Name();

       [DispId(3245)]
       string DisplayName();

       [DispId(3246)]
       string Description();

       [DispId(3247)]
       string DllPath();

       [DispId(3248)]
       bool Preview();

       [DispId(3249)]
       string ImgSrc();

       /// <summary>
       /// EditorBrowsable Never only hides the member from IntelliSense listings. The member stays
       /// callable, and its object result must be cast or used late-bound by the caller.
       /// </summary>
       [DispId(3250)]
       [EditorBrowsable(EditorBrowsableState.Never)]
       object Internal_ContentTypes();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IAspectPluginEnumerator
{
       [DispId(3251)]
       bool Next();

       [DispId(3252)]
       [EditorBrowsable(EditorBrowsableState.Never)]
       object Internal_Item();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IAspectView
{
       [DispId(3344)]
       string GetAspectName();

       [DispId(3345)]
       void SetAspectName(string argAspectName);

       /// <summary>
       /// All three arguments are typed object, so the declaration fixes no type for them, and a
       /// mismatch shows up only when the call is made.
       /// </summary>
       [DispId(3346)]
       [EditorBrowsable(EditorBrowsableState.Never)]
       void SetState(object argVault,
                       object argItem,
                       object argRevision);

       [DispId(3348)]
       void UpdateSummaryStringForAspect(string argAspectName);

       [DispId(3349)]
       void RetrievingSummaryStringForAspect(string argAspectName);

       [DispId(3350)]
       string GetSummaryString();

       [DispId(3351)]
       string GetRetrievingSummaryString();

       [DispId(3352)]
       string GetNoSummaryString();

       [DispId(3353)]
       bool IsVisible();

       [DispId(3502)]
       [EditorBrowsable(EditorBrowsableState.Never)]
       void ReceiveNotification(object argNotification);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IAssociatedWithBitmap
{
       /// <summary>
       /// The mask color travels as a plain int. This declaration fixes no layout for its color
       /// channels.
       /// </summary>
       [DispId(2807)]
       [EditorBrowsable(EditorBrowsableState.Never)]
       int Internal_GetBitmapFileMaskColor();

       [DispId(2808)]
       string GetBitmapFile();

       [DispId(2809)]
       [EditorBrowsable(EditorBrowsableState.Never)]
       void SetBitmapFileMaskColor(int argValue);

       [DispId(2810)]
       void SetBitmapFile(string argStr);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IBackForwardNavigator
{
       [DispId(599)]
       string GetAddress();

       [DispId(600)]
       string GetCaption();

       [DispId(601)]
       int GetBackwardHistoryCount();

       /// <summary>
       /// The index goes straight to the COM object. No range check happens on the managed side, so
       /// an out-of-range value is handled, or rejected, by the object itself.
       /// </summary>
       [DispId(602)]
       string GetBackwardHistoryAddress(int argnIndex);

       [DispId(603)]
       string GetBackwardHistoryCaption(int argnIndex);

       [DispId(604)]
       bool MoveBackward(int argnIndex);

       [DispId(605)]
       int GetForwardHistoryCount();

       [DispId(606)]
       string GetForwardHistoryAddress(int argnIndex);

       [DispId(607)]
       string GetForwardHistoryCaption(int argnIndex);

       [DispId(608)]
       bool MoveForward(int argnIndex);
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IBatchItemNameGenerator
{
       [DispId(5123)]
       void ClearAll();

       [DispId(5124)]
       [EditorBrowsable(EditorBrowsableState.Never)]
       string GetNextItemHRID(object argVault,
                       string argSimpleScheme);

       [DispId(5125)]
       [EditorBrowsable(EditorBrowsableState.Never)]
       void RegisterSimpleScheme(object argVault,
                       string argSimpleScheme,
                       int argFirstIndex);

       [DispId(5126)]
       [EditorBrowsable(EditorBrowsableState.Never)]
       void UnregisterSimpleScheme(object argVault,
                       string argSimpleScheme);

       [DispId(5127)]
       void RetrieveAll(bool argWaitUntilDone);

       [DispId(5128)]
       void RetrieveNew(bool argWaitUntilDone);

       [DispId(5129)]
       bool IsRunning();

       /// <summary>
       /// The numbers skip 5131 between this member and the next. DispIds need not be consecutive;
       /// each only has to match the object being called.
       /// </summary>
       [DispId(5130)]
       [EditorBrowsable(EditorBrowsableState.Never)]
       object Internal_Get_Errors();

       /// <summary>
       /// The name is spelled WaitUntillDone. Because binding uses DispId 5132, the spelling
       /// affects only how managed code refers to the method.
       /// </summary>
       [DispId(5132)]
       bool WaitUntillDone();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IBatchRelease
{
       [DispId(3327)]
       void Abort();

       [DispId(3328)]
       void AsyncCommit();

       [DispId(3329)]
       void Clear();

       [DispId(3330)]
       bool CommitInteractively();

       [DispId(3331)]
       [EditorBrowsable(EditorBrowsableState.Never)]
       object Internal_CreateFolder();

       [DispId(3332)]
       int ErrorCount();

       [DispId(3333)]
       [EditorBrowsable(EditorBrowsableState.Never)]
       object Internal_GetListener();

       [DispId(3334)]
       string GetNamingScheme();

       [DispId(3335)]
       string GetRevisionNamingSchemeGUID();

       [DispId(3336)]
       string GetVaultGUID();

       [DispId(3337)]
       void SetFirstIndex(int argValue);

       [DispId(3338)]
       [EditorBrowsable(EditorBrowsableState.Never)]
       void SetListener(object argValue);

       [DispId(3339)]
       void SetNamingScheme(string argValue);

       [DispId(3340)]
       void SetRevisionNamingSchemeGUID(string argValue);

       [DispId(3341)]
       void SetVaultGUID(string argValue);

       [DispId(3342)]
       [EditorBrowsable(EditorBrowsableState.Never)]
       object Internal_TopFolder();
}

/// <summary>
/// The single method uses DispId 3326, just below the range IBatchRelease uses. SetListener and
/// Internal_GetListener pass listeners as plain object, so nothing in these declarations requires a
/// listener to implement this interface.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IBatchReleaseListener
{
       [DispId(3326)]
       void OnDone();
}

/// <summary>
/// Extends two other dispatch interfaces, so an object seen through this type also exposes their
/// members. The two getters add category and subcategory strings at DispIds 577 and 578.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ICategorizedServerView : IServerView, IExternalForm
{
       [DispId(577)]
       string GetCategory();

       [DispId(578)]
       string GetSubCategory();
}
