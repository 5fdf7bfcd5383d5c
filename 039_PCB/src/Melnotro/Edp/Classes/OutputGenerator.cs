/*
 * Implements the host's output generator interfaces over COM, mapping each dispatch-ID method onto
 * a protected virtual Internal* method or property, so a subclass supplies the real behaviour. The
 * base versions keep a list of parameter strings and store paths and flags; generation returns 0,
 * and the run, wizard, form, board, page and PCB requests throw NotSupportedException. Notify does
 * nothing until Initialize or InitializeDotNet has stored either a native callback pointer with
 * its handle or a .NET callback object. Parameter exchange runs as ParameterTransferBegin, then
 * reads or edits through the parameter methods, then ParameterTransferEnd, which feeds the
 * collected strings into OutputSettings.
 */
using EDP;
using DXP;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Melnotro.Edp.Classes
{
    /// <summary>
    /// Defines an end-user generator for any number of custom output types.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class OutputGenerator : SupportService, IOutputGenerator, IOutputGenerator2, IOutputGeneratorPrepare
    {
        /// <summary>
        /// Shape of the native notification callback: the handle stored at initialization, the
        /// event kind, and the text, marshaled as a wide-character string from a StringBuilder.
        /// </summary>
        private delegate void NotificationCallbackDelegate(IntPtr handle, OutputNotificationKind kind, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder data);

        /// <summary>
        /// Ordered parameter strings shared by AddParameter, ClearParameters, GetParameterCount,
        /// GetParameterValue and the transfer begin/end pair.
        /// </summary>
        private List<string> parameterSetList = new List<string>();

        /// <summary>
        /// Defaults to true; here it is read and written only through GetAddToProject and
        /// SetAddToProject.
        /// </summary>
        protected virtual bool AddToProject { get; set; } = true;

        public OutputGenerator(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Adds three service names, matched ignoring case, to whatever the base class already
        /// supports.
        /// </summary>
        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return base.SupportsServiceImpl(argServiceName) ||
                "OutputGenerator".Equals(argServiceName, StringComparison.OrdinalIgnoreCase) ||
                "OutputGenerator2".Equals(argServiceName, StringComparison.OrdinalIgnoreCase) ||
                "OutputGeneratorPrepare".Equals(argServiceName, StringComparison.OrdinalIgnoreCase);
        }

        [DispId(501665)]
        public void AddParameter(string argValue)
        {
            InternalAddParameter(argValue);
        }

        [DispId(501666)]
        public void ClearParameters()
        {
            InternalClearParameters();
        }

        [DispId(501679)]
        public void CreateAndLoadPCB()
        {
            throw new NotSupportedException();
        }

        [DispId(507996)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public int GeneratePageSet(IInputValues argInputValues, IPageOptionsRecord argPageOptions, IPrinterOptionsRecord argPrinterOptions, uint argOutputValues, object argPublisher)
        {
            // The uint output-values argument is not passed on, and null goes in its place. A
            // publisher that is not an IPublisher arrives as null.
            return InternalGeneratePageSet(argInputValues, argPageOptions, argPrinterOptions, null, argPublisher as IPublisher);
        }

        [DispId(501686)]
        public bool GetAddToProject()
        {
            return AddToProject;
        }

        [DispId(501692)]
        public string GetCurrentOutputjobFileFullPath()
        {
            return CurrentOutputjobFileFullPath;
        }

        [DispId(501676)]
        public string GetDocumentPath()
        {
            return DocumentPath;
        }

        [DispId(501682)]
        public string GetExplicitTargetFileName()
        {
            return ExplicitTargetFilename;
        }

        [DispId(501668)]
        public string GetName()
        {
            return Name;
        }

        [DispId(501684)]
        public bool GetOpenOutputs()
        {
            return OpenOutputs;
        }

        [DispId(501663)]
        public int GetParameterCount()
        {
            return InternalGetParameterCount();
        }

        [DispId(501664)]
        public string GetParameterValue(int argIndex)
        {
            return InternalGetParameterValue(argIndex);
        }

        [DispId(501688)]
        public string GetTargetPrefix()
        {
            return TargetPrefix;
        }

        [DispId(507994)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void Initialize(object argddress, object argCallBackHandle, object argProject, string argPredefinedOutput, string argDocumentPath)
        {
            // Both pointer arguments arrive as objects and are converted to IntPtr. No .NET
            // callback is given, so Notify later uses the native pointer, or does nothing if that
            // pointer is zero.
            InternalInitialize(DXP.Utils.ToIntPtr(UIntPtrHelper.FromObject(argddress)), DXP.Utils.ToIntPtr(UIntPtrHelper.FromObject(argCallBackHandle)), null, argProject as IProject, argPredefinedOutput, argDocumentPath);
        }

        [DispId(501680)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public object Internal_GetBoardHandle()
        {
            throw new NotSupportedException();
        }

        [DispId(501671)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public object Internal_GetPageHandle(int argPageIndex)
        {
            throw new NotSupportedException();
        }

        [DispId(501681)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public object Internal_GetPageInterface(int argPageIndex)
        {
            return InternalGetPageInterface(argPageIndex);
        }

        [DispId(501678)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public object Internal_GetProject()
        {
            return InternalGetProject();
        }

        [DispId(501661)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public int Internal_RunWizard(int argX, int argY)
        {
            throw new NotSupportedException();
        }

        [DispId(501672)]
        public void Notify_BeginGeneratingOutputFile(string argGeneratedFileName)
        {
            // The four Notify_* methods differ only in the event kind they report with the file
            // name.
            Notify(OutputNotificationKind.eNotifyStartedGeneratingFile, argGeneratedFileName);
        }

        [DispId(501674)]
        public void Notify_BeginPrintingDocument(string argGeneratedFileName)
        {
            Notify(OutputNotificationKind.eNotifyStartedPrintingDocument, argGeneratedFileName);
        }

        [DispId(501673)]
        public void Notify_FinishGeneratingOutputFile(string argGeneratedFileName)
        {
            Notify(OutputNotificationKind.eNotifyFinishedGeneratingFile, argGeneratedFileName);
        }

        [DispId(501675)]
        public void Notify_FinishPrintingDocument(string argGeneratedFileName)
        {
            Notify(OutputNotificationKind.eNotifyFinishedPrintingDocument, argGeneratedFileName);
        }

        [DispId(501662)]
        public void ParameterTransferBegin()
        {
            InternalParameterTransferBegin();
        }

        [DispId(501667)]
        public void ParameterTransferEnd()
        {
            InternalParameterTransferEnd();
        }

        [DispId(501690)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void PredictOutputFileNames(object argFiles)
        {
            // An argument that is not an IStrings reaches the override as null; the base override
            // does nothing.
            InternalPredictOutputFilenames(argFiles as IStrings);
        }

        [DispId(501658)]
        public bool RunGenerator()
        {
            return InternalRunGenerator();
        }

        [DispId(501660)]
        public bool RunPreferencesForm()
        {
            throw new NotSupportedException();
        }

        [DispId(501659)]
        public bool RunPropertiesForm()
        {
            return InternalRunPropertiesForm();
        }

        [DispId(501687)]
        public void SetAddToProject(bool argAddToProject)
        {
            AddToProject = argAddToProject;
        }

        [DispId(501691)]
        public void SetCurrentOutputjobFileFullPath(string argFullPath)
        {
            CurrentOutputjobFileFullPath = argFullPath;
        }

        [DispId(501677)]
        public void SetDocumentPath(string argDocumentPath)
        {
            DocumentPath = argDocumentPath;
        }

        [DispId(501683)]
        public void SetExplicitTargetFileName(string argExplicitTargetFileName)
        {
            ExplicitTargetFilename = argExplicitTargetFileName;
        }

        [DispId(507995)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void SetGenerateCallbacks(object argnAllowProc, object argCheckCancelFn)
        {
            // Converted like Initialize's pointers; the base override ignores them.
            InternalSetGenerateCallbacks(DXP.Utils.ToIntPtr(UIntPtrHelper.FromObject(argnAllowProc)), DXP.Utils.ToIntPtr(UIntPtrHelper.FromObject(argCheckCancelFn)));
        }

        [DispId(501685)]
        public void SetOpenOutputs(bool argOpenOutputs)
        {
            OpenOutputs = argOpenOutputs;
        }

        [DispId(501670)]
        public void SetOutputMediumType(string argOutputMediumType)
        {
            OutputMediumType = argOutputMediumType;
        }

        [DispId(501669)]
        public void SetOutputPath(string argTargetFolder)
        {
            InternalSetOutputPath(argTargetFolder);
        }

        [DispId(507997)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void SetPageOptionsToDefault(ref IPageOptionsRecord argPageOptions)
        {
            // ref lets the override replace the caller's record with a new one.
            InternalSetPageOptionsToDefault(ref argPageOptions);
        }

        [DispId(501689)]
        public void SetTargetPrefix(string argTargetPrefix)
        {
            TargetPrefix = argTargetPrefix;
        }

        [DispId(532427)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void InitializeDotNet(object argddress, object argProject, string argPredefinedOutput, string argDocumentPath)
        {
            // The first argument is taken as the .NET callback object. Zero pointers mean no
            // native delegate is created, so notifications go only to that object.
            InternalInitialize(IntPtr.Zero, IntPtr.Zero, argddress as INotificationCallBackDotNet, argProject as IProject, argPredefinedOutput, argDocumentPath);
        }

        [DispId(532413)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public int GeneratePageSetDotNet(IInputValues argInputValues, IPageOptionsRecord argPageOptions, IPrinterOptionsRecord argPrinterOptions, object argOutputValues, object argPublisher)
        {
            // Unlike GeneratePageSet, this passes the output values on, cast to IOutputValues.
            return InternalGeneratePageSet(argInputValues, argPageOptions, argPrinterOptions, argOutputValues as IOutputValues, argPublisher as IPublisher);
        }

        [DispId(515591)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool GeneratePageSetPrepare(IInputValues argInputValues, IPageOptionsRecord argPageOptions, IPrinterOptionsRecord argPrinterOptions)
        {
            return InternalGeneratePageSetPrepare(argInputValues, argPageOptions, argPrinterOptions);
        }

        /// <summary>
        /// Passed back as the first argument of every native notification.
        /// </summary>
        protected virtual IntPtr CallbackHandle { get; set; }

        protected virtual string CurrentOutputjobFileFullPath { get; set; }

        protected virtual string DocumentPath { get; set; }

        protected virtual string ExplicitTargetFilename { get; set; }

        /// <summary>
        /// While a release is running, the message goes only to the release manager's log.
        /// Otherwise it is added to the workspace messages as an error, tagged with the generator
        /// name and the document's file name. It is then shown in a dialog, through the UI dialog
        /// manager when one exists and through DXP.Utils.ShowError otherwise.
        /// </summary>
        protected void HandleOutputerError(string errorMessage)
        {
            IReleaseManager iReleaseManager = EDP.Utils.GetReleaseManager();
            if (iReleaseManager != null && iReleaseManager.IsReleaseRunning())
            {
                iReleaseManager.Log_OutputerMessage(errorMessage);
            }
            else
            {
                DXP.Utils.AddWorkspaceMessage(errorMessage, Name, System.IO.Path.GetFileName(DocumentPath),
                    TErrorLevel.eError, false);
                var uiDialog = GlobalVars.UIDialogManager;
                if (uiDialog != null)
                {
                    uiDialog.ShowError(errorMessage, string.Empty);
                }
                else
                {
                    DXP.Utils.ShowError(errorMessage, "");
                }
            }
        }

        protected virtual void InternalAddParameter(string parameterSet)
        {
            parameterSetList.Add(parameterSet);
        }

        protected virtual void InternalClearParameters()
        {
            parameterSetList.Clear();
        }

        protected virtual int InternalGeneratePageSet(IInputValues inputValues, IPageOptionsRecord pageOptions, IPrinterOptionsRecord printerOptions, IOutputValues outputValues, IPublisher publisher)
        {
            // The base version generates nothing and returns 0.
            return 0;
        }

        protected virtual bool InternalGeneratePageSetPrepare(IInputValues argInputValues, IPageOptionsRecord argPageOptions, IPrinterOptionsRecord argPrinterOptions)
        {
            // The base preparation always reports success.
            return true;
        }

        protected virtual IGeneratedPage InternalGetPageInterface(int pageIndex)
        {
            throw new NotSupportedException();
        }

        protected virtual int InternalGetParameterCount()
        {
            return parameterSetList.Count;
        }

        protected virtual string InternalGetParameterValue(int index)
        {
            // Indexes follow the order in which strings were added; an out-of-range index throws,
            // as List<T> does.
            return parameterSetList[index];
        }

        protected virtual IProject InternalGetProject()
        {
            return Project;
        }

        protected virtual void InternalInitialize(IntPtr callbackAddress, IntPtr callbackHandle, INotificationCallBackDotNet callbackDotNet, IProject project, string predefinedOutput, string documentPath)
        {
            // A zero address gives a null delegate; otherwise the pointer is wrapped so Notify can
            // call it.
            NotificationCallback = ((callbackAddress == IntPtr.Zero) ? null : Marshal.GetDelegateForFunctionPointer<OutputGenerator.NotificationCallbackDelegate>(callbackAddress));
            CallbackHandle = callbackHandle;
            // Notify prefers this object whenever it is not null, over any native delegate.
            NotificationCallBackDotNet = callbackDotNet;
            Project = project;
            DocumentPath = documentPath;
        }

        /// <summary>
        /// Each transfer starts from a clean list. When OutputSettings exists, the list is seeded
        /// with the current settings exported as one string, so the host first sees a count of 0 or
        /// 1.
        /// </summary>
        protected virtual void InternalParameterTransferBegin()
        {
            parameterSetList.Clear();
            if (OutputSettings != null)
            {
                parameterSetList.Add(OutputSettings.ExportToParameters());
            }
        }

        protected virtual void InternalParameterTransferEnd()
        {
            if (OutputSettings != null)
            {
                // Strings are imported in list order, so any the host added after the seed are
                // applied after it.
                foreach (string parameterSet in parameterSetList)
                {
                    OutputSettings.ImportFromParameters(parameterSet);
                }
            }
            // Cleared even when OutputSettings is null, so strings collected without settings are
            // dropped.
            parameterSetList.Clear();
        }

        protected virtual void InternalPredictOutputFilenames(IStrings filenames)
        {
        }

        protected virtual bool InternalRunGenerator()
        {
            throw new NotSupportedException();
        }

        protected virtual bool InternalRunPropertiesForm()
        {
            throw new NotSupportedException();
        }

        protected virtual void InternalSetGenerateCallbacks(IntPtr allowCancelProcedure, IntPtr checkCancelFunction)
        {
        }

        protected virtual void InternalSetOutputPath(string targetFolder)
        {
        }

        protected virtual void InternalSetPageOptionsToDefault(ref IPageOptionsRecord pageOptions)
        {
            // The copy constructor starts from the incoming record and the initializer overrides
            // these fields; the new record replaces the caller's reference.
            pageOptions = new PageOptionsRecord(pageOptions)
            {
                CenterHorizontal = true,
                CenterVertical = true,
                PrintScale = 1.0,
                XCorrection = 1.0,
                YCorrection = 1.0,
                PrintScaleMode = TPrintScaleMode.ePrintScaleFitDocumentPage,
                PrintKind = TPrintKind.ePrintSelectedObjects,
                LeftOffset = 0,
                BottomOffset = 0,
                BorderSize = 0,
                Orientation = 2,
                PaperSource = 7,
                Scale = 100,
                PrintQuality = -3,
                MediaType = 1,
                DitherType = 1,
                PaperIndexUnknown = false,
                SkipColorCheck = false
            };
            // An exact match on the culture name, so only "en-US" gets the first paper settings;
            // every other culture, including other English ones, gets the second.
            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name.Equals("en-US"))
            {
                pageOptions.PaperIndex = 1;
                pageOptions.PaperLength = 2794;
                pageOptions.PaperWidth = 2159;
            }
            else
            {
                pageOptions.PaperIndex = 9;
                pageOptions.PaperLength = 2970;
                pageOptions.PaperWidth = 2100;
            }
        }

        /// <summary>
        /// Get-only; set once by the constructor.
        /// </summary>
        public virtual string Name { get; }

        private NotificationCallbackDelegate NotificationCallback { get; set; }

        private INotificationCallBackDotNet NotificationCallBackDotNet { get; set; }

        protected virtual void Notify(OutputNotificationKind kind, string data)
        {
            // The .NET callback takes precedence. Otherwise the native delegate, if any, is called
            // with the stored handle and the text in a fresh StringBuilder; with neither set,
            // nothing happens.
            if (NotificationCallBackDotNet != null)
            {
                NotificationCallBackDotNet.Notify((int)kind, data);
            }
            else
            {
                NotificationCallback?.Invoke(CallbackHandle, kind, new StringBuilder(data));
            }
        }

        protected virtual bool OpenOutputs { get; set; }

        protected virtual string OutputMediumType { get; set; }

        /// <summary>
        /// Null unless a subclass sets or overrides it; while null, the parameter transfer neither
        /// exports nor imports.
        /// </summary>
        protected virtual IOutputSettings OutputSettings { get; set; }

        /// <summary>
        /// Set only by InternalInitialize in this class, and returned through InternalGetProject.
        /// </summary>
        protected IProject Project { get; set; }

        protected virtual string TargetPrefix { get; set; }
    }
}
