using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Core.Mba;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
    [Export(typeof(IMultiboardDesignService))]
    public class MultiboardDesignService : IMultiboardDesignService, IApplicationSpecific
    {
        [Import]
        private IRepositoryService repositoryService;
        [Import]
        private IServerConnectionService serverConnectionService;
        [Import]
        private HostingService hostingService;

        /// <summary>
        /// Applies the set of changed to NX assembly model.
        /// </summary>
        /// <param name="project">A project data to be updated in NX and Server.</param>
        /// <param name="currentData">A current design data on server.</param>
        /// <param name="newDesignData">A new design data created in NX.</param>
        /// <param name="changes">A list of design changes which is compared to server and NX modalities.</param>
        /// <param name="definedMbaPcbPaths">A set of defined PCB sub-projects and their paths.</param>
        /// <param name="definedPcbVariants">A set of defined PCB variants for specific board in NX assembly model.</param>
        /// <param name="progressData">A progress data which can be tracked by using of integrated ProgressBar UI element.</param>
        public void ApplyChanges(ProjectData project, IMbaDesignData currentData, IMbaDesignData newDesignData, IList<DesignChangeItemsViewModel> changes,
            Dictionary<string, string> definedMbaPcbPaths, Dictionary<string, string> definedPcbVariants, UiProgressData progressData = null)
        {
            // Changes go to the part currently displayed in the session, not one derived from the
            // project argument, so the right assembly must be displayed before this is called.
            var assemblyDocument = hostingService.McadSession.Parts.Display;

            // NOTE: Set project or product GUID or Id in root part or assembly
            ParamsStorage.SetParameter(assemblyDocument, "Melnotro_NX_CollaborationAttribSet", ParamsStorage.ProjectParameterMultiboardProjectId, project.ID);
            // All four attributes go into the same attribute set on the displayed part, so they
            // are read back together from one place.
            ParamsStorage.SetParameter(assemblyDocument, "Melnotro_NX_CollaborationAttribSet", ParamsStorage.ProjectParameterManagedProjectName, project.Name);
            // The managed project GUID holds the same value as the multiboard project Id, so both
            // attributes always match after this call.
            ParamsStorage.SetParameter(assemblyDocument, "Melnotro_NX_CollaborationAttribSet", ParamsStorage.ProjectParameterManagedProjectGuid, project.ID);   // NOTE: Just a copy of the project GUID to Managed Project GUID property.
            // The project type is always written as the fixed "SYSTEMDESIGN" value, whatever
            // project is passed.
            ParamsStorage.SetParameter(assemblyDocument, "Melnotro_NX_CollaborationAttribSet", ParamsStorage.ProjectParameterManagedProjectType, "SYSTEMDESIGN");

            // Save the current associated NX document to save changes.
            assemblyDocument.Save(NXOpen.BasePart.SaveComponents.False, NXOpen.BasePart.CloseAfterSave.False);
        }

        /// <summary>
        /// Gets the custom 3D models data list from design data.
        /// </summary>
        /// <param name="designData">A new design data which is created in NX.</param>
        /// <returns>A list of 3D models which will be uploaded to Server.</returns>
        public IEnumerable<Board3dBodyModelData> Get3DModelsToUpload(IMbaDesignData designData)
        {
            // Only children of kind PartBody are taken, so the cast to IMbaPartBody assumes every
            // such child implements that interface; a child that does not would yield null and
            // throw on ModelData. The result is lazy and is re-evaluated on each enumeration.
            return designData.Children.Where(c => c.ObjectKind == MbaObjectKind.PartBody)
                .Select(b => (b as IMbaPartBody).ModelData);
        }

        /// <summary>
        /// Upload 3D models from current design of NX to Server.
        /// </summary>
        /// <param name="project">A project data to be updated in NX and Server.</param>
        /// <param name="designData">A design data created in NX.</param>
        public void Upload3DModels(ProjectData project, IMbaDesignData designData)
        {
            var models3dData = Get3DModelsToUpload(designData);
            // The connection is checked right before the push so the upload uses the current
            // connection data, not a cached one.
            var connectionData = serverConnectionService.CheckConnectionStatus(true, false);
            // ToList materializes the lazy query once, so the design children are read at this
            // point and not later inside the push.
            repositoryService.Push3dBodyModels(connectionData, models3dData.ToList());
        }

        /// <summary>
        /// Gets the design data from project in NX.
        /// </summary>
        /// <param name="project">An opened project in NX.</param>
        /// <param name="childPcbProjects">An empty child collection of PCB projects which will be created from NX model.</param>
        /// <param name="progressData">A progress data which can be tracked by using of integrated ProgressBar UI element.</param>
        /// <returns>Design data created in NX.</returns>
        public IMbaDesignData GetDesignData(ProjectData project, List<ProjectData> childPcbProjects, UiProgressData progressData = null)
        {
            // Only the project identity and local folder are filled in; the design starts with no
            // children, so Get3DModelsToUpload returns an empty sequence for it.
            var mbaDesignData = new MbaDesignData()
            {
                ProjectId = project.ID,
                ProjectFolder = project.LocalFolder,
            };

            return mbaDesignData;
        }

        /// <summary>
        /// Gets the child PCB projects from design.
        /// </summary>
        /// <param name="designData">A design which has been created in NX.</param>
        /// <returns>A collection of PCB projects.</returns>
        public IEnumerable<ProjectData> GetChildProjectsToUpload(IMbaDesignData designData)
        {
            // A new empty list is returned on each call, so callers may modify it without
            // affecting later calls.
            return new List<ProjectData>();
        }

        /// <summary>
        /// Checks the design whether it is valid or not.
        /// </summary>
        /// <param name="design">A design data struicture which has been created in NX.</param>
        /// <param name="warnings">A list of warning messages of the design if it have been created successfully.</param>
        /// <returns>If design is valid, it returns true otherwise false.</returns>
        public bool IsDesignValid(IMbaDesignData design, List<string> warnings)
        {
            // Every design is reported valid and the warnings list is left untouched.
            return true;
        }

        /// <summary>
        /// Check type of application
        /// </summary>
        /// <param name="applicationId">Application type</param>
        /// <returns>Return true for NX</returns>
        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            // The service is offered only when the host is NX.
            return applicationId == HostingApplicationType.NX;
        }
    }
}
