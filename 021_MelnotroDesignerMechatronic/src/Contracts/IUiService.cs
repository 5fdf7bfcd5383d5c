using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// User interface of the hosting application as the core services use it: messages, questions
    /// and a barrier that keeps an action's exception from reaching the host.
    /// </summary>
    public interface IUiService
    {
        /// <summary>A long operation starts; its progress is shown through the given view model.</summary>
        event EventHandler<ProgressVM> ProgressBegin;

        /// <summary>The operation of the given progress view model ended.</summary>
        event EventHandler<ProgressVM> ProgressEnd;

        /// <summary>
        /// Prepares the user interface for the given hosting application; called once by the host's module or add-in.
        /// </summary>
        void Initialize(HostingApplicationType hostingApplication);

        void ShowWarning(string message, string caption = "");

        /// <summary>
        /// Asks a yes/no question on the UI thread; null when the user closes the question unanswered.
        /// </summary>
        bool? ShowQuestionUiWithDispatch(string question, string caption, bool defaultAnswer = false);

        /// <summary>
        /// Runs the action and returns the exception it throws (null on success); the exception is
        /// reported to the user, or with silent (background and event work) only logged.
        /// </summary>
        Exception ExceptionBarrier(Action action, bool silent = false);

        /// <summary>
        /// Shows an error with its short and detailed report.
        /// </summary>
        void ShowDefaultErrorUi(string shortReport, string detailReport, bool showDetails = true);

        void ShowErrorMessage(string message, string caption);

        /// <summary>Shows the form of the given type over the view model; true when the user accepted it.</summary>
        bool ShowModalForm(UiFormType formType, object viewModel);

        /// <summary>Shows the licence upgrade notice (isPull: asked for by a pull).</summary>
        void ShowUpgradeLicenseUi(UI.LicenseVm licenseVm, bool isPull = false);

        /// <summary>
        /// Offers the update service's newer version to the user: a version the user declines is written back to
        /// versionToIgnore (and not offered again); an accepted one is downloaded. The task gives the downloaded
        /// installer's path, or null when there is nothing to install.
        /// </summary>
        System.Threading.Tasks.Task<string> DownloadUpdateWithUI(ref string versionToIgnore);
    }
}
