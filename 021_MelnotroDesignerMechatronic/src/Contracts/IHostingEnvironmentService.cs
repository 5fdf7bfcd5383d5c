using System.Windows.Forms;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// This service allows access to environment-specific functions.
    /// </summary>
    public interface IHostingEnvironmentService : IApplicationSpecific
    {
        /// <summary>
        /// Returns the type of the currently hosting application.
        /// </summary>
        HostingApplicationType HostApp { get; }

        /// <summary>
        /// Returns the product of the hosting application.
        /// </summary>
        HostProduct HostProduct { get; }

        /// <summary>
        /// Whether the host can open harness projects.
        /// </summary>
        bool IsHarnessSupported { get; }

        /// <summary>
        /// Returns the type of the repository service that the client front-end is linked
        /// against.
        /// </summary>
        RepositoryDomain Domain { get; }

        /// <summary>
        /// Determines whether the idx data extracted from <see cref="IDesignData"/> should be treated
        /// in the case-sensitive fashion. This does not apply to new objects (i.e. those with GUIDs ending with
        /// the $Unsaved$ suffix), that are supposed to be always treated as case-sensitive (however this method
        /// might return false for those).
        /// </summary>
        bool BoardDataCaseSensitive { get; }

        /// <summary>
        /// Separate from BoardDataCaseSensitive and other properties; a method so implementations
        /// may evaluate it on each call.
        /// </summary>
        bool InTestMode();

        /// <summary>
        /// Runs a host command by name with a parameter string; unlike
        /// ExecuteApplicationCommandInView it carries no view context, so view-bound commands
        /// belong there instead.
        /// </summary>
        void ExecuteApplicationCommand(string command, string parameters);

        /// <summary>
        /// Executes a specified command AS IF it were executed within a context of a design
        /// object view. Some commands clearly specify a context that they'd like to be
        /// executed from (for example, CollaborationUi needs a context of, well, UI form object (or
        /// panel).
        /// Plugins (such as PCB or visualizer) need the context to correctly process the right page
        /// of data in external applications.
        /// 
        /// Specifically, the PCB plugin command TID_App_UpdateProject or
        /// TID_App_CommitProject can not execute against a wrong view.
        /// </summary>
        void ExecuteApplicationCommandInView(string command, string parameters, object view = null);

        /// <summary>
        /// Returns a window handle that can be used as a parent for application forms.
        /// </summary>
        IWin32Window GetTopWindowHandle();

        /// <summary>
        /// Whether the host lets the board be modified now (e.g. not while a command runs); raises
        /// BoardModificationEnabledChanged when it changes.
        /// </summary>
        bool BoardModificationEnabled { get; }

        event System.EventHandler<object> BoardModificationEnabledChanged;

        /// <summary>Whether the host can open multiboard (system) assemblies.</summary>
        bool IsMultiboardSupported { get; }

        /// <summary>Asks the user for the PCB assembly file of a board; empty when none was chosen.</summary>
        string GetPathToPcbAssembly();

    }
}
