using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Core.Interfaces
{
    /// <summary>
    /// The user-level actions of the collaboration panel the multiboard constructors reuse.
    /// </summary>
    public interface IUserActionsService
    {
        /// <summary>
        /// Checks out the board project with the managed project guid (one of the given projects),
        /// in the given variant; false with the reason in error when it cannot. With makeActive the
        /// checked-out board is left as the host's active document.
        /// </summary>
        bool CheckoutPcbByManagedProjectGuid(string managedProjectGuid, IEnumerable<ProjectData> availableProjects,
            UiProgressData progressData, string variantName, out string error, bool makeActive = false);

        /// <summary>The hosting application and repository domain given to Initialize.</summary>
        CollaborationUiConfiguration Configuration { get; }

        /// <summary>Sets the hosting application and repository domain the actions work for.</summary>
        void Initialize(CollaborationUiConfiguration configuration);

        /// <summary>
        /// Compares the current design with the repository's latest one and returns the change rows (null when
        /// there is nothing to compare); the designs and preview context are left in data.
        /// </summary>
        IList<DesignChangeItemsViewModel> DetectIncomingDesignChanges(UserActionsData data, out bool hasErrors,
            out bool isInitialPull, out bool resolutionUpdateRequired);

        /// <summary>Applies the accepted change rows to the current design; the rejected ones are left as they are.</summary>
        void ApplyChanges(UserActionsData data, IList<DesignChangeItemsViewModel> acceptedChanges,
            IList<DesignChangeItemsViewModel> rejectedChanges);

        /// <summary>
        /// Test automation: pushes the current design to the test files its parameters name; results are added to
        /// data.Parameters.
        /// </summary>
        void ExportToTestFiles(UserActionsData data);

        /// <summary>
        /// Test automation: checks a design out from the test files its parameters name.
        /// </summary>
        void CheckoutFromTestFiles(UserActionsData data);

        /// <summary>
        /// Test automation: applies the changes held in the test files its parameters name.
        /// </summary>
        void ApplyChangesFromTestFiles(UserActionsData data);

        /// <summary>
        /// Pulls the server's project into a new local MCAD project (checkoutMultiboardProject: a multiboard
        /// assembly, createNewMultiboard: a new one; plainCheckout: the plain checkout of the current project);
        /// data.Environment is left with the connection and project. False when nothing was checked out.
        /// </summary>
        bool CheckoutLocalProjectFromServer(UserActionsData data, bool checkoutMultiboardProject = false, bool createNewMultiboard = false, bool plainCheckout = false);

        /// <summary>
        /// Checks the server project of the given name out into targetProjectName without asking the user (test
        /// automation); false when nothing was checked out.
        /// </summary>
        bool CheckoutLocalProjectFromServerSilent(UserActionsData data, string serverProjectName, string targetProjectName, bool checkoutMultiboardProject);

        /// <summary>Writes the host's current design data model to the file (test automation).</summary>
        void SaveDataModelToFile(UserActionsData data, string fileName);

        /// <summary>Creates the server project for the local design and links the design to it; false when not done.</summary>
        bool CreateInitialLocalProjectAndLinkToServer(UserActionsData data);

        /// <summary>Pushes the local design to the server with the comment; the server's notifications about it.</summary>
        IEnumerable<NotificationMessage> PushLocalDesignToServer(UserActionsData data, string comment);

        /// <summary>Runs the command on the host's UI thread and returns when it is done.</summary>
        void RunCommandInUIThread(System.Action<object> command);

        /// <summary>Lets the host rebuild the design after the user's action changed it (e.g. applied changes).</summary>
        void UserActionPostBuild();
        /// <summary>
        /// Copper collaboration was switched on while the board holds no copper layers: builds the copper of the
        /// project's latest incoming design on the board.
        /// </summary>
        void ApplyCopperVisibility();
    }
}
