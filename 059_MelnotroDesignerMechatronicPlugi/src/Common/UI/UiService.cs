// The add-ins' user interface service (IUiService): messages, questions, the exception barrier, error reports and the
// modal forms, shown with the windows of this part over the host's top window. No part held the class; written from
// IUiService's callers (the add-ins, the core's services, 044/059's view models).
using System;
using System.ComponentModel.Composition;
using System.Threading;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.UI;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls;
using Melnotro.Designer.Mechatronic.Plugin.Server;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using WinForms = System.Windows.Forms;

namespace Melnotro.Designer.Mechatronic
{
    [Export(typeof(IUiService))]
    public class UiService : IUiService
    {
        [Import] private IErrorHandlingService errorHandlingService = null;
        [Import] private IUiFactory uiFactory = null;
        [Import(AllowDefault = true)] private IHostingEnvironmentService hostingEnvironmentService = null;
        [Import(AllowDefault = true)] private IPluginServerConnectionService pluginServerConnectionService = null;
        [Import(AllowDefault = true)] private Contracts.Server.IUpdateService updateService = null;

        private SynchronizationContext uiContext;
        private Thread uiThread;

        // Nothing in the contracts starts a progress report through this service; the views subscribe to them.
        public event EventHandler<ProgressVM> ProgressBegin;
        public event EventHandler<ProgressVM> ProgressEnd;

        public HostingApplicationType HostingApplication { get; private set; }

        /// <summary>Called on the host's UI thread: questions asked from other threads are shown on it.</summary>
        public void Initialize(HostingApplicationType hostingApplication)
        {
            HostingApplication = hostingApplication;
            uiContext = SynchronizationContext.Current;
            uiThread = Thread.CurrentThread;
        }

        public void ShowWarning(string message, string caption = "")
        {
            errorHandlingService.Logger?.Warn(message);
            Dispatch(() => WinForms.MessageBox.Show(Owner(), message, caption, WinForms.MessageBoxButtons.OK, WinForms.MessageBoxIcon.Warning));
        }

        public bool? ShowQuestionUiWithDispatch(string question, string caption, bool defaultAnswer = false)
        {
            bool? answer = null;
            Dispatch(() =>
            {
                var window = new QuestionWindow(TopWindowHandle())
                {
                    QuestionVM = new QuestionVM { Question = question, Caption = caption, YesSelected = defaultAnswer, YesAction = yes => answer = yes }
                };
                window.ShowDialog();
            });
            return answer;
        }

        public Exception ExceptionBarrier(Action action, bool silent = false)
        {
            try
            {
                action();
                return null;
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger?.Error(ex, ex.Message);
                if (!silent)
                    ShowErrorUi(ex.Message, ex.ToString(), true, ex);
                return ex;
            }
        }

        public void ShowDefaultErrorUi(string shortReport, string detailReport, bool showDetails = true)
        {
            ShowErrorUi(shortReport, detailReport, showDetails, null);
        }

        private void ShowErrorUi(string shortReport, string detailReport, bool showDetails, Exception exception)
        {
            errorHandlingService.Logger?.Error(shortReport + Environment.NewLine + detailReport);
            Dispatch(() => new ExceptionWindow(TopWindowHandle())
            {
                ExceptionReportVM = new ExceptionReportVM
                {
                    Exception = exception,
                    ProductInformation = HostingApplication.ToString(),
                    ReportDetails = showDetails ? shortReport + Environment.NewLine + detailReport : shortReport
                }
            }.ShowDialog());
        }

        public void ShowErrorMessage(string message, string caption)
        {
            errorHandlingService.Logger?.Error(message);
            Dispatch(() => WinForms.MessageBox.Show(Owner(), message, caption, WinForms.MessageBoxButtons.OK, WinForms.MessageBoxIcon.Error));
        }

        /// <summary>The form comes from the UI factory (the host's views factory, else this part's windows).</summary>
        public bool ShowModalForm(UiFormType formType, object viewModel)
        {
            var result = false;
            Dispatch(() =>
            {
                var form = uiFactory.CreateUiForm(formType, viewModel);
                if (form is System.Windows.Window window)
                    result = window.ShowDialog() == true;
                else if (form is WinForms.Form winForm)
                    result = winForm.ShowDialog(Owner()) == WinForms.DialogResult.OK;
                else
                    throw new NotSupportedException("No form for " + formType + ".");
            });
            return result;
        }

        public void ShowUpgradeLicenseUi(LicenseVm licenseVm, bool isPull = false)
        {
            Dispatch(() => new UpgradeLicenseWindow(TopWindowHandle(), pluginServerConnectionService, errorHandlingService, licenseVm).ShowDialog());
        }

        /// <summary>
        /// With updates enabled, a version above this part's (and not the skipped one) is offered by a question: no
        /// skips it from now on, yes downloads its installer into the temp folder (the task gives the file's path).
        /// </summary>
        public System.Threading.Tasks.Task<string> DownloadUpdateWithUI(ref string versionToIgnore)
        {
            var updates = updateService != null && updateService.IsEnabled ? updateService.GetUpdatesDescription() : null;
            if (updates == null || string.IsNullOrEmpty(updates.Installer) || updates.Version == versionToIgnore
                || !Version.TryParse(updates.Version, out var offered) || offered <= GetType().Assembly.GetName().Version)
                return System.Threading.Tasks.Task.FromResult<string>(null);

            var answer = ShowQuestionUiWithDispatch("Version " + updates.Version + " is available. Download it now?", "Update available", true);
            if (answer != true)
            {
                if (answer == false)
                    versionToIgnore = updates.Version;
                return System.Threading.Tasks.Task.FromResult<string>(null);
            }

            var localPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetFileName(updates.Installer));
            return System.Threading.Tasks.Task.Run(() =>
            {
                updateService.DownloadFile(updates.Installer, localPath);
                return localPath;
            });
        }

        private WinForms.IWin32Window Owner() => hostingEnvironmentService?.GetTopWindowHandle();

        private IntPtr TopWindowHandle() => Owner()?.Handle ?? IntPtr.Zero;

        /// <summary>Runs the UI work on the thread Initialize was called on (at once when already there or unknown).</summary>
        private void Dispatch(Action action)
        {
            if (uiContext == null || Thread.CurrentThread == uiThread)
                action();
            else
                uiContext.Send(_ => action(), null);
        }
    }
}
