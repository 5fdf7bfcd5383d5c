/*
 * Declares the dispatch interface of an output generator. A caller configures it through paths,
 * medium type, target prefix, explicit file name and open and add-to-project flags, exchanges
 * string parameters, and runs it or its forms. The parameter count, read, add and clear members
 * are declared between ParameterTransferBegin and ParameterTransferEnd. Hidden members carry the
 * host wiring: Initialize receives host objects and paths, SetGenerateCallbacks receives two
 * callbacks, and GeneratePageSet builds pages from input, page and printer option records.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOutputGenerator
    {
        [DispId(501658)]
        bool RunGenerator();

        [DispId(501659)]
        bool RunPropertiesForm();

        [DispId(501660)]
        bool RunPreferencesForm();

        [DispId(501661)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_RunWizard(int argX, int argY);

        [DispId(501662)]
        void ParameterTransferBegin();

        [DispId(501663)]
        int GetParameterCount();

        [DispId(501664)]
        string GetParameterValue(int argIndex);

        [DispId(501665)]
        void AddParameter(string argValue);

        [DispId(501666)]
        void ClearParameters();

        [DispId(501667)]
        void ParameterTransferEnd();

        [DispId(501668)]
        string GetName();

        [DispId(501669)]
        void SetOutputPath(string argTargetFolder);

        [DispId(501670)]
        void SetOutputMediumType(string argOutputMediumType);

        [DispId(501671)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPageHandle(int argPageIndex);

        [DispId(501672)]
        void Notify_BeginGeneratingOutputFile(string argGeneratedFileName);

        [DispId(501673)]
        void Notify_FinishGeneratingOutputFile(string argGeneratedFileName);

        [DispId(501674)]
        void Notify_BeginPrintingDocument(string argGeneratedFileName);

        [DispId(501675)]
        void Notify_FinishPrintingDocument(string argGeneratedFileName);

        [DispId(501676)]
        string GetDocumentPath();

        [DispId(501677)]
        void SetDocumentPath(string argDocumentPath);

        [DispId(501678)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProject();

        [DispId(501679)]
        void CreateAndLoadPCB();

        [DispId(501680)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetBoardHandle();

        [DispId(501681)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPageInterface(int argPageIndex);

        [DispId(501682)]
        string GetExplicitTargetFileName();

        [DispId(501683)]
        void SetExplicitTargetFileName(string argExplicitTargetFileName);

        [DispId(501684)]
        bool GetOpenOutputs();

        [DispId(501685)]
        void SetOpenOutputs(bool argOpenOutputs);

        [DispId(501686)]
        bool GetAddToProject();

        [DispId(501687)]
        void SetAddToProject(bool argAddToProject);

        [DispId(501688)]
        string GetTargetPrefix();

        [DispId(501689)]
        void SetTargetPrefix(string argTargetPrefix);

        /// <summary>
        /// The method returns nothing, so predicted names can reach the caller only through the
        /// object passed in or through other state.
        /// </summary>
        [DispId(501690)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void PredictOutputFileNames(object argFiles);

        [DispId(501691)]
        void SetCurrentOutputjobFileFullPath(string argFullPath);

        [DispId(501692)]
        string GetCurrentOutputjobFileFullPath();

        /// <summary>
        /// argddress, argCallBackHandle and argProject are untyped objects, so dispatch forwards
        /// whatever the caller supplies without any compile-time check.
        /// </summary>
        [DispId(507994)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Initialize(
            object argddress,
            object argCallBackHandle,
            object argProject,
            string argPredefinedOutput,
            string argDocumentPath);

        [DispId(507995)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetGenerateCallbacks(
            object argnAllowProc,
            object argCheckCancelFn);

        /// <summary>
        /// Here argOutputValues is a uint, while GeneratePageSetDotNet in IOutputGenerator2 takes
        /// an object in the same position under a different DispId.
        /// </summary>
        [DispId(507996)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GeneratePageSet(
            IInputValues argInputValues,
            IPageOptionsRecord argPageOptions,
            IPrinterOptionsRecord argPrinterOptions,
            uint argOutputValues,
            object argPublisher);

        /// <summary>
        /// The record is passed by ref, so the callee can replace the caller's reference itself,
        /// not only change the object it points to.
        /// </summary>
        [DispId(507997)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetPageOptionsToDefault(
            ref IPageOptionsRecord argPageOptions);
    }
}
