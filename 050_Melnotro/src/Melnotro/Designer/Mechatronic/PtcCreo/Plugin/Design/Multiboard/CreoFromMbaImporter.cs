/*
 * Applies multiboard design changes to the Creo assembly: additions place new components, moves
 * update component positions, and removals drop board components or the enclosure entries of
 * bodies. ApplyChanges fetches the server's project list only when there are additions. It places
 * board groups before body groups, then handles moves and removals, and regenerates the assembly
 * once at the end. Board models are found through a shared cache from managed project GUID to
 * model name, and a board is checked out from the server on a cache miss. Body models are loaded
 * from the parts folder. Every placed component is tagged with its multiboard UID, and document
 * notifications are suspended around checkout and validation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;

using CreoApp.CreoHost;

using LinearAlgebra.Matricies;
using Path = System.IO.Path;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Multiboard
{
    internal class CreoFromMbaImporter
    {
        private readonly IMbaDesignData currentData;
        private readonly ICreoHostingService hostingService;
        private readonly IUserActionsService userActionsService;
        private readonly IDocumentService documentService;
        private readonly IErrorHandlingService errorHandlingService;
        private readonly IProjectService projectService;
        private readonly IServerConnectionService serverConnectionService;
        private readonly IHostingEnvironmentService hostingEnvironmentService;
        /// <summary>
        /// Folder in which body model files are looked up by their corrected display name.
        /// </summary>
        private readonly string partsFolderPath;
        /// <summary>
        /// Maps a managed project GUID to its Creo assembly model name. The caller's dictionary is
        /// stored by reference, so names cached by a checkout here are visible to the caller and to
        /// later imports that share it.
        /// </summary>
        private readonly Dictionary<string, string> definedMbaPcbModelNames;
        /// <summary>
        /// Maps a managed project GUID to the variant name passed to checkout. A GUID with no entry
        /// gives a null variant.
        /// </summary>
        private readonly Dictionary<string, string> definedPcbVariants;
        /// <summary>
        /// Creo macro template whose {0} placeholder is filled with the model name by CloseModel.
        /// </summary>
        private const string CloseModelMacro = "~Command `ProCmdWinRadio`  `{0}`;~Select `main_dlg_cur` `appl_casc`;~Close `main_dlg_cur` `appl_casc`;~Command `ProCmdWinCloseGroup`";

        public CreoFromMbaImporter(IMbaDesignData currentData, ICreoHostingService hostingService, IUserActionsService userActionsService, IDocumentService documentService, IErrorHandlingService errorHandlingService,
            IProjectService projectService, IServerConnectionService serverConnectionService, IHostingEnvironmentService hostingEnvironmentService, string partsFolderPath, Dictionary<string, string> definedMbaPcbModelNames, Dictionary<string, string> definedPcbVariants)
        {
            this.currentData = currentData;
            this.hostingService = hostingService;
            this.userActionsService = userActionsService;
            this.documentService = documentService;
            this.errorHandlingService = errorHandlingService;
            this.projectService = projectService;
            this.serverConnectionService = serverConnectionService;
            this.hostingEnvironmentService = hostingEnvironmentService;
            this.partsFolderPath = partsFolderPath;
            this.definedMbaPcbModelNames = definedMbaPcbModelNames;
            this.definedPcbVariants = definedPcbVariants;
        }

        /// <summary>
        /// Set to true as soon as a board checkout is attempted, even if it then fails. Nothing in
        /// this class resets it.
        /// </summary>
        public bool NewPCBImported { get; set; }

        public void ApplyChanges(IEnumerable<DesignChangeItem> changes, UiProgressData progressData)
        {
            // Starts empty, so checkout still receives an array when there are no additions or the
            // server connection check returns null.
            var availableProjects = new ProjectData[] { };
            if (changes.Any(item => item.ChangeType == DataChangeType.Added))
            {
                // The server is contacted only when at least one change is an addition.
                var connectionData = this.serverConnectionService.CheckConnectionStatus();
                if (connectionData != null)
                {
                    availableProjects = this.projectService.GetAvailableProjects(connectionData, progressData);
                }
            }

            var assemblyDoc = this.hostingService.ActiveProjectAssembly;
            var assemblyDocPath = string.Empty;
            var unresolvedProjects = new Dictionary<string, bool>();
            // Deferred query, so it is evaluated again each time it is enumerated, including by
            // the Except below.
            var addedChanges = changes.Where(item => item.ChangeType == DataChangeType.Added);

            // Board additions are placed before body additions (the detection writes both as MBAObject, so they are
            // told apart by the part's kind). Changes are grouped
            // by kind plus managed project GUID for boards, or kind plus model display name for
            // bodies, so each model is resolved once per group.
            foreach (var grouping in addedChanges.Where(i => i.MbaObject.ObjectKind == MbaObjectKind.Pcb).GroupBy(change =>
            {
                var mbaObj = change.MbaObject;
                if (mbaObj.ObjectKind == MbaObjectKind.Pcb)
                {
                    if (mbaObj is IMbaPartPcb boardPart)
                    {
                        return $"{boardPart.ObjectKind}_{boardPart.ManagedProjectGuid}";
                    }
                }

                if (mbaObj.ObjectKind == MbaObjectKind.Body)
                {
                    if (mbaObj is IMbaPartBody bodyPart)
                    {
                        return $"{bodyPart.ObjectKind}_{bodyPart.ModelData.ModelDisplayName}";
                    }
                }

                return $"{mbaObj.ObjectKind}_{mbaObj.Name}";
            }))
            {
                this.ApplyAdditionChange(assemblyDoc, grouping, progressData, availableProjects, this.partsFolderPath, unresolvedProjects);
            }

            // Bodies come after boards, so any board checkout and its window closing happen before
            // body models are loaded.
            foreach (var grouping in addedChanges.Where(i => i.MbaObject.ObjectKind == MbaObjectKind.Body).GroupBy(change =>
            {
                var mbaObj = change.MbaObject;
                if (mbaObj.ObjectKind == MbaObjectKind.Pcb)
                {
                    if (mbaObj is IMbaPartPcb boardPart)
                    {
                        return $"{boardPart.ObjectKind}_{boardPart.ManagedProjectGuid}";
                    }
                }

                if (mbaObj.ObjectKind == MbaObjectKind.Body)
                {
                    if (mbaObj is IMbaPartBody bodyPart)
                    {
                        return $"{bodyPart.ObjectKind}_{bodyPart.ModelData.ModelDisplayName}";
                    }
                }

                return $"{mbaObj.ObjectKind}_{mbaObj.Name}";
            }))
            {
                this.ApplyAdditionChange(assemblyDoc, grouping, progressData, availableProjects, this.partsFolderPath, unresolvedProjects);
            }

            // Except uses set semantics, so equal non-added changes are applied only once. Change
            // types other than Moved and Removed are ignored.
            foreach (var change in changes.Except(addedChanges))
            {
                switch (change.ChangeType)
                {
                    case DataChangeType.Moved:
                        this.ApplyPlacementChange(assemblyDoc, change);
                        break;
                    case DataChangeType.Removed:
                        this.ApplyRemovingChange(change, progressData);
                        break;
                }
            }

            // A single regeneration after all changes makes Creo apply the new components and
            // positions together.
            assemblyDoc.Regenerate();
        }

        /// <summary>
        /// Does nothing for a null or empty name. Otherwise it runs the close macro for that model.
        /// </summary>
        internal static void CloseModel(string modelName)
        {
            if (!string.IsNullOrEmpty(modelName))
            {
                MechatronicAddin.ErrorHandlingService.Logger.Debug($"Closing model: {modelName}");
                CreoApplication.ApiLoadMacro(
                    string.Format(CloseModelMacro, modelName));
            }
        }

        internal static void CloseLastOpenedAssembly()
        {
            // Closes the window of the most recently opened assembly, the one that a board
            // checkout leaves open. The model name is given the ".ASM.1" suffix the macro expects.
            CloseModel(ProWindow.OpenedWindows().LastOrDefault(w => w.GetModel()?.ModelType == ProModel.MdlType.PRO_ASSEMBLY)?.GetModel().ModelName + ".ASM.1");
        }

        /// <summary>
        /// All changes in a grouping share one object kind, because the kind is part of the
        /// grouping key, so the first change decides which branch runs. Any early return aborts the
        /// rest of the grouping.
        /// </summary>
        private void ApplyAdditionChange(ProAssembly assemblyDoc, IEnumerable<DesignChangeItem> grouping, UiProgressData uiProgressData, ProjectData[] availableProjects, string partsFolderPath, Dictionary<string, bool> validations)
        {
            var firstChange = grouping.FirstOrDefault();
            if (firstChange == null)
            {
                return;
            }

            var mbaObjectType = firstChange.MbaObject.ObjectKind;
            var transformService = new GeometryTransformService(assemblyDoc);

            if (mbaObjectType == MbaObjectKind.Pcb)
            {
                var pcb = (IMbaPartPcb)firstChange.MbaObject;
                var managedProjectGuid = pcb.ManagedProjectGuid;
                var isValid = true;

                errorHandlingService.Logger.Debug("Adding PCB part: " + pcb.Name);

                // Cache miss: the board is checked out from the server, and the resulting model
                // name is cached under its GUID.
                if (!this.definedMbaPcbModelNames.TryGetValue(managedProjectGuid, out var modelName))
                {
                    try
                    {
                        // Notifications stay suspended for the whole checkout. The finally block
                        // restores them even when the checkout fails and the method returns.
                        this.documentService.ActiveDocNotificationSuspended = true;
                        this.NewPCBImported = true;
                        this.definedPcbVariants.TryGetValue(managedProjectGuid, out var variantName);

                        if (!this.userActionsService.CheckoutPcbByManagedProjectGuid(managedProjectGuid, availableProjects, uiProgressData, variantName, out _))
                        {
                            errorHandlingService.LogWarning("Failed to add PCB part: " + pcb.Name);
                            return;
                        }
                        // The model name comes from the project whose ID matches the GUID,
                        // compared case-insensitively. Invalid characters in the name are replaced
                        // before it is cached.
                        modelName = availableProjects.FirstOrDefault(prj => prj.ID.Equals(managedProjectGuid, StringComparison.OrdinalIgnoreCase)).ModelName.ReplaceInvalidProjectNameChars(hostingEnvironmentService);
                        this.definedMbaPcbModelNames[managedProjectGuid] = modelName;
                        errorHandlingService.Logger.Debug("Checkouted PCB part: " + pcb.Name);

                        // The checkout leaves the board assembly open in its own window, so that
                        // window is closed before the board is placed.
                        CloseLastOpenedAssembly();
                    }
                    finally
                    {
                        documentService.ActiveDocNotificationSuspended = false;
                    }
                }
                else if (!this.currentData.Children.OfType<IMbaPartPcb>().Any(childPcb => childPcb.ManagedProjectGuid == managedProjectGuid))
                {
                    isValid = this.IsPcbProjectWithManagedProjectGuid(modelName, managedProjectGuid);
                }

                if (!isValid)
                {
                    errorHandlingService.LogWarning(string.Format(LocalizedStrings.WarningPcbDoesNotCorrespondToMbProject, pcb.Name));
                    return;
                }

                // Each change in the grouping places another instance of the same board model. If
                // the model can't be retrieved, the rest of the grouping is skipped.
                foreach (var change in grouping)
                {
                    var model = ProModel.RetrieveByName(modelName, ProModel.MdlType.PRO_ASSEMBLY);
                    if (model == null)
                    {
                        errorHandlingService.LogWarning("Cannot retrieve model: " + pcb.Name);
                        return;
                    }

                    var solid = model.AsSolid();
                    if (solid == null)
                    {
                        return;
                    }

                    // Row 3 of the matrix holds the translation. Only those three values are
                    // converted to Creo units, and the rotation part is used as given.
                    var doubleMatrix = change.MbaObject.Transform;

                    doubleMatrix[3, 0] = transformService.AdToCreo(doubleMatrix[3, 0]);
                    doubleMatrix[3, 1] = transformService.AdToCreo(doubleMatrix[3, 1]);
                    doubleMatrix[3, 2] = transformService.AdToCreo(doubleMatrix[3, 2]);

                    // The Creo component is created inside the assembly document with this
                    // position.
                    var matrix = GeometryTransformService.ConvertDoubleMatrixToCreoTransform(doubleMatrix);

                    var modelItem = new ProAssemblyComponent(assemblyDoc, solid, matrix)
                    {
                        ModelItemName = BoardAssemblyImporter.CorrectModelItemName(modelName)
                    };
                    // The placed part keeps its multiboard UID, by which a pull pairs it with the other side's part.
                    modelItem.SetStringProperty(Naming.MbaObjectUID, change.MbaObject.UID);

                    errorHandlingService.Logger.Debug("Added PCB part '" + modelItem.ModelItemName + "'");
                }
            }
            else if (firstChange.MbaObject.ObjectKind == MbaObjectKind.Body)
            {
                List<ProAssemblyComponent> addedModels = new List<ProAssemblyComponent>();
                // OfType skips any change whose object does not implement the body interface.
                foreach (var bodyPart in grouping.Select(item => item.MbaObject).OfType<IMbaPartBody>())
                {
                    var bodyModelName = bodyPart.ModelData.ModelDisplayName;

                    errorHandlingService.Logger.Debug("Adding body part: " + bodyModelName);

                    // Tries to load the file first as a part and then as an assembly. If both
                    // fail, the method returns before registering enclosures, so bodies already
                    // placed in this grouping get no enclosure.
                    var modelFilePath = Path.Combine(partsFolderPath, Naming.CorrectName(bodyModelName));
                    var model = ProModel.RetrieveByName(modelFilePath, ProModel.MdlType.PRO_PART);
                    if (model == null)
                    {
                        model = ProModel.RetrieveByName(modelFilePath, ProModel.MdlType.PRO_ASSEMBLY);

                        if (model == null)
                        {
                            errorHandlingService.Logger.Warn("Cannot retrieve file for model '" + modelFilePath + "'");
                            return;
                        }
                    }

                    var solid = model.AsSolid();
                    if (solid == null)
                    {
                        return;
                    }

                    // The same unit conversion of the translation row is used here as for boards.
                    var doubleMatrix = bodyPart.Transform;

                    doubleMatrix[3, 0] = transformService.AdToCreo(doubleMatrix[3, 0]);
                    doubleMatrix[3, 1] = transformService.AdToCreo(doubleMatrix[3, 1]);
                    doubleMatrix[3, 2] = transformService.AdToCreo(doubleMatrix[3, 2]);

                    var matrix = GeometryTransformService.ConvertDoubleMatrixToCreoTransform(doubleMatrix);

                    var modelItem = new ProAssemblyComponent(assemblyDoc, solid, matrix)
                    {
                        ModelItemName = BoardAssemblyImporter.CorrectModelItemName(bodyModelName)
                    };
                    // Stores the body's UID on the component, as is done for boards.
                    modelItem.SetStringProperty(Naming.MbaObjectUID, bodyPart.UID);

                    addedModels.Add(modelItem);
                    errorHandlingService.Logger.Debug("Added body part '" + modelItem.ModelItemName + "'");
                }

                ((CregalbeVioService)documentService).AddEnclosuresForMbaBodyModels(addedModels);
            }
        }

        /// <summary>
        /// Returns false when the model can't be retrieved. Otherwise it compares the model's
        /// "MelnotroMCAD_ProjectGuid" property with the GUID using ordinal, case-sensitive string
        /// equality. Notifications are suspended only while the model is read.
        /// </summary>
        private bool IsPcbProjectWithManagedProjectGuid(string modelName, string partPcbManagedProjectGuid)
        {
            try
            {
                this.documentService.ActiveDocNotificationSuspended = true;
                var model = ProModel.RetrieveByName(modelName, ProModel.MdlType.PRO_ASSEMBLY);
                if (model == null)
                {
                    return false;
                }

                var modelManagedProjectGuid = DocumentProperties.GetModelStringProperty(model, "MelnotroMCAD_ProjectGuid");
                return partPcbManagedProjectGuid == modelManagedProjectGuid;
            }
            finally
            {
                this.documentService.ActiveDocNotificationSuspended = false;
            }
        }

        /// <summary>
        /// Uses the component recorded on the old object and the transform of the new object.
        /// Nothing happens when the old object has no Creo component.
        /// </summary>
        private void ApplyPlacementChange(ProAssembly assembly, DesignChangeItem change)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                // The pattern match also yields null when OldObject is not an IMbaObject.
                var assemblyComponent = change.OldObject is IMbaObject oldObject ? oldObject.Instance as ProAssemblyComponent : null;
                if (assemblyComponent == null)
                {
                    return;
                }

                var transformService = new GeometryTransformService(assembly);

                var doubleMatrix = change.MbaObject.Transform;

                doubleMatrix[3, 0] = transformService.AdToCreo(doubleMatrix[3, 0]);
                doubleMatrix[3, 1] = transformService.AdToCreo(doubleMatrix[3, 1]);
                doubleMatrix[3, 2] = transformService.AdToCreo(doubleMatrix[3, 2]);

                var matrix = GeometryTransformService.ConvertDoubleMatrixToCreoTransform(doubleMatrix);

                // Setting Position moves the existing component in place rather than re-adding it.
                assemblyComponent.Position = matrix;

                errorHandlingService.Logger.Debug("Applied placement for '" + assemblyComponent.ModelItemName + "'");
            }
        }

        /// <summary>
        /// Removing a body only drops its enclosure entry, not the component. Any other kind of
        /// object has its component removed from the assembly.
        /// </summary>
        private void ApplyRemovingChange(DesignChangeItem change, UiProgressData progressData)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                var modelItem = change.MbaObject.Instance as ProAssemblyComponent;
                if (modelItem == null)
                {
                    return;
                }

                var assembly = hostingService.ActiveDoc;

                var modelItemName = modelItem.ModelItemName;

                if (change.MbaObject.ObjectKind == MbaObjectKind.Body)
                {
                    // The component path has a single level, the component's ID under the active
                    // document's assembly. It is converted to strings to match the stored
                    // enclosure paths.
                    var partPath = new ProAsmcomppath(assembly.AsAssembly(), new[] { modelItem.ModelItemId });
                    var pathToComponent = partPath.ToArray().Select(itm => itm.ToString()).ToList();

                    var enclosureModels = this.documentService.EnclosureModels;
                    // An enclosure matches when its stored path has the same strings in the same
                    // order.
                    var enclosureModel = enclosureModels.FirstOrDefault(c => pathToComponent.SequenceEqual(c.PathToComponent));
                    if (enclosureModel != null)
                    {
                        enclosureModels.Remove(enclosureModel);
                        // The modified list is assigned back to the service before the update
                        // event is raised. The event receives the assembly's full file path, built
                        // from its directory and display name.
                        this.documentService.EnclosureModels = enclosureModels;
                        this.documentService.RaiseEnclosureModelsUpdated(Path.Combine(assembly.DirectoryPath, assembly.DisplayName));

                        errorHandlingService.Logger.Debug("Removed enclosure for body part '" + modelItemName + "'");
                    }

                    errorHandlingService.Logger.Debug("Removed enclosure for part '" + modelItemName + "'");
                    return;
                }

                // Only non-body components reach this point and are removed from the assembly.
                modelItem.Remove();
                errorHandlingService.Logger.Debug("Remove PCB part '" + modelItemName + "'");
            }
        }
    }
}
