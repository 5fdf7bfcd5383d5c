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
    }
}
