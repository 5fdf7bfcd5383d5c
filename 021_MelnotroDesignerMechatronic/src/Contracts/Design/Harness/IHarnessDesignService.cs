/*
 * Declares contracts for reading a project's harness design from the host application, applying
 * incoming changes to it, uploading its 3D models, checking it and clearing model import data.
 * Reading and applying both take a server settings cache and an optional progress object.
 * IDeferredHarnessApplyCompletion hands out a task whose result is an Exception, and has a
 * separate confirm call. ICreoAsmHarnessDesign adds one read-only flag to the design.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Hosting;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;

namespace Melnotro.Designer.Mechatronic.Contracts.Design.Harness
{
    public interface ICreoAsmHarnessDesign : IHarnessDesign
    {
        //False - means that all harnesses are assigned to all creo through GlobalProperties
        bool UsesAssemblyStructure { get;}
    }

    public interface IDeferredHarnessApplyCompletion
    {
        /// <summary>
        /// The outcome comes back as an Exception value rather than as a thrown fault, so a caller
        /// checks the result.
        /// </summary>
        Task<Exception> TakeDeferredApplyCompletion();
        void ConfirmDeferredApplyCommitted();
    }

	public interface IHarnessDesignService : IApplicationSpecific
    {
        IHarnessDesign GetDesignData(ProjectData project, ServerSettingsLazyCache serverSettingCache, UiProgressData progressData = null);
        /// <summary>
        /// Takes the current and incoming designs, the changes to apply and a separate list of
        /// changes that were not accepted. Every implementation must assign secondStageScheduled
        /// before it returns, because it is an out parameter.
        /// </summary>
        void ApplyChanges(ProjectData project, IHarnessDesign currentData, IHarnessDesign incomingData,
            IList<DesignChangeItemsViewModel> changes,
            ServerSettingsLazyCache serverSettingCache,
            IList<DesignChangeItemsViewModel> notacceptedchanges, out bool secondStageScheduled, UiProgressData progressData = null);
        void Upload3DModels(ProjectData project, IHarnessDesign designData);
        /// <summary>
        /// The caller owns the warnings list and the method adds warning text to it; the bool
        /// result is separate from that list.
        /// </summary>
        bool IsDesignValid(IHarnessDesign design, List<string> warnings);
        void ClearModelsImportData();
    }
}
