/*
 * Applies a batch of design change items to an assembly document. New objects are added first,
 * grouped by their group identifier, and then unchanged items get position updates and removed
 * items are taken out. A PCB group is added from a PCB document that is already available, from a
 * remembered file path, or from a PCB checked out through the user actions service, whose file
 * name is then remembered. A body group becomes components that are registered as enclosure models
 * on the document service, which is notified when the list changes. Subclasses supply the document
 * and component operations through the abstract members, and ApplyChanges must be the entry point
 * because it stores the lookup dictionaries the other steps read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core.Interfaces;

namespace Melnotro.Designer.Mechatronic.Core.Mba
{
    public abstract class MultiBoardConstructor<AssemblyDocumentType, ComponentType>
        where AssemblyDocumentType : class
    {
        private readonly IServerConnectionService serverConnectionService;
        private readonly IProjectService projectService;
        private readonly IUserActionsService userActionsService;
        private readonly IDocumentService documentService;
        private readonly string partExtension;
        private readonly ProjectDirectoryStructure directoryStructure;

        /// <summary>
        /// Set by ApplyChanges to the caller's dictionary, keyed by managed project guid, so paths
        /// removed or added here stay changed for the caller after the call.
        /// </summary>
        private Dictionary<string, string> definedMbaPcbPaths;
        /// <summary>
        /// Variant per managed project guid, read only by BuildPcb; a missing key passes a null
        /// variant to checkout.
        /// </summary>
        private Dictionary<string, string> definedPcbVariants;

        protected IErrorHandlingService ErrorHandlingService { get; }
        protected AssemblyDocumentType AssemblyDoc { get; }

        protected abstract void Close(AssemblyDocumentType document);

        protected abstract void RemoveComponent(ComponentType component);

        protected MultiBoardConstructor(
            AssemblyDocumentType assemblyDoc, 
            ProjectDirectoryStructure directoryStructure, 
            IServerConnectionService serverConnectionService,
            IProjectService projectService,
            IErrorHandlingService errorHandlingService,
            IUserActionsService userActionsService,
            IDocumentService documentService,
            string partExtension
            )
        {
            AssemblyDoc = assemblyDoc;
            this.directoryStructure = directoryStructure;
            this.serverConnectionService = serverConnectionService;
            this.projectService = projectService;
            ErrorHandlingService = errorHandlingService;
            this.userActionsService = userActionsService;
            this.documentService = documentService;
            this.partExtension = partExtension;
        }

        protected abstract void ApplyPositionChange(DesignChangeItem change);

        protected abstract List<string> GetPath(ComponentType component);

        protected abstract string GetName(ComponentType component);

        protected abstract string GetFileName(AssemblyDocumentType document);

        protected abstract EnclosureBody ConvertToEnclosure(ComponentType enclosureComponent);

        protected abstract AssemblyDocumentType GetPcbDoc(string projectId);

        protected abstract AssemblyDocumentType OpenDocument(string path, IMbaPartPcb mbaPartPbc);

        protected abstract AssemblyDocumentType GetActivDocument();

        protected abstract ComponentType AddComponent(IMbaObject mbaObject, string docPath);


        public void ApplyChanges(
            IEnumerable<DesignChangeItem> changes, 
            Dictionary<string, string> definedMbaPcbPaths,
            Dictionary<string, string> definedPcbVariants,
            UiProgressData progressData
            )
        {
            this.definedMbaPcbPaths = definedMbaPcbPaths;
            this.definedPcbVariants = definedPcbVariants;
            // Where is lazy, so this query runs again for GroupBy and again inside Except. Except
            // also yields distinct items, so an equal change listed twice is applied once.
            var additionChanges = changes.Where(item => item.ChangeType == DataChangeType.Add); //first add all new objects
            foreach (var changesGroup in additionChanges.GroupBy(c => c.MbaObject.GroupIdentifier))
            {
                ApplyAdditionChange(changesGroup, progressData);
            }
            // Change types other than Unchanged and Remove fall through the switch and are
            // ignored.
            foreach (var change in changes.Except(additionChanges))
            {
                switch (change.ChangeType)
                {
                    case DataChangeType.Unchanged:
                        ApplyPositionChange(change);
                        break;
                    case DataChangeType.Remove:
                        ApplyRemovingChange(change);
                        break;
                }
            }
        }

        /// <summary>
        /// Objects whose instance is not a ComponentType are skipped. Bodies only lose their
        /// enclosure entry, and every other object is removed from the assembly through
        /// RemoveComponent.
        /// </summary>
        private void ApplyRemovingChange(DesignChangeItem change)
        {
            if (!(change.MbaObject.Instance is ComponentType component))
            {
                return;
            }
            if (change.MbaObject is IMbaPartBody)
            {
                RemoveEnclosure(component);
            }
            else
            {
                RemoveComponent(component);
            }
        }

        private void RemoveEnclosure(ComponentType component)
        {
            var enclosures = documentService.EnclosureModels;
            // Matches by element-wise equality of the component path, and only the first matching
            // enclosure is removed.
            var componentEnclosure = enclosures.FirstOrDefault(body => body.PathToComponent.SequenceEqual(GetPath(component)));
            if (componentEnclosure != null)
            {
                enclosures.Remove(componentEnclosure);
                // Reassigns the list before raising the update, so listeners see the shortened
                // list under the assembly's file name.
                documentService.EnclosureModels = enclosures;
                documentService.RaiseEnclosureModelsUpdated(GetFileName(AssemblyDoc));
            }
        }

        private void ApplyAdditionChange(IEnumerable<DesignChangeItem> changesGroup, UiProgressData progressData)
        {
            if (!changesGroup.Any())
            {
                return;
            }

            // The first item decides how the whole group is handled. A group whose first object is
            // neither a PCB part nor a body is skipped.
            var mbaObject = changesGroup.First().MbaObject;
            if (mbaObject is IMbaPartPcb mbaPartPbc)
            {
                AddPcbPart(mbaPartPbc, changesGroup, progressData);
            }

            if (mbaObject is IMbaPartBody)
            {
                var enclosureComponents = new List<ComponentType>();
                foreach (var mbaPartBody in changesGroup.Select(item => item.MbaObject).OfType<IMbaPartBody>())
                {
                    // Bodies without a converted model file are logged and skipped. For example, a
                    // group of three bodies with one missing file yields two components.
                    if (string.IsNullOrEmpty(mbaPartBody.ModelData.ConvertedModelFileName))
                    {
                        ErrorHandlingService.LogWarning($"Body could not be added: {mbaPartBody.Name}");
                        continue;
                    }
                    enclosureComponents.Add(AddComponent(mbaPartBody, mbaPartBody.ModelData.ConvertedModelFileName));
                }
                AddEnclosures(enclosureComponents);
            }
        }

        private void AddEnclosures(List<ComponentType> enclosureComponents)
        {
            using (new ScopesLogger(ErrorHandlingService, false))
            {
                var enclosures = documentService.EnclosureModels;
                foreach (var enclosureComponent in enclosureComponents)
                {
                    var enclosure = ConvertToEnclosure(enclosureComponent);
                    // The check also covers enclosures added earlier in this loop, so two
                    // components with the same path add one entry.
                    if (!enclosures.Any(c => enclosure.PathToComponent.SequenceEqual(c.PathToComponent)))
                    {
                        enclosures.Add(enclosure);
                        ErrorHandlingService.Logger.Debug($"Adding body part '{GetName(enclosureComponent)}' as enclosure");
                    }
                }

                // The setter and notification run only when the count differs from the property's
                // current count.
                if (documentService.EnclosureModels.Count != enclosures.Count)
                {
                    documentService.EnclosureModels = enclosures;
                    documentService.RaiseEnclosureModelsUpdated(GetFileName(AssemblyDoc));
                }
            }
        }

        private void AddPcbPart(IMbaPartPcb mbaPartPbc, IEnumerable<DesignChangeItem> changes, UiProgressData progressData)
        {
            // A PCB document returned here is used and left open. Only a document opened by
            // OpenPcbDoc is closed after its components are added.
            var doc = GetPcbDoc(mbaPartPbc.ManagedProjectGuid);
            if (doc != null)
            {
                foreach (var component in changes.Select(c => c.MbaObject))
                {
                    // Every object in the group is added with the PCB document's file name as its
                    // path, whatever its own type.
                    AddComponent(component, GetFileName(doc));
                }
            }
            else
            {
                doc = OpenPcbDoc(mbaPartPbc, progressData);
                if (doc != null)
                {
                    foreach (var component in changes.Select(c => c.MbaObject))
                    {
                        AddComponent(component, GetFileName(doc));
                    }
                    Close(doc);
                }
            }
        }

        /// <summary>
        /// Returns the document at a remembered path, or a newly built PCB, or null when the build
        /// fails.
        /// </summary>
        private AssemblyDocumentType OpenPcbDoc(IMbaPartPcb mbaPartPbc, UiProgressData progressData)
        {
            AssemblyDocumentType result;
            if (definedMbaPcbPaths.TryGetValue(mbaPartPbc.ManagedProjectGuid, out var pcbPath))
            {
                if (DoesPartExist(pcbPath))
                {
                    result = OpenDocument(pcbPath, mbaPartPbc);
                }
                else
                {
                    // A stale path is dropped before retrying, so the retry finds no entry and
                    // goes to BuildPcb. The recursion is therefore at most one level deep.
                    definedMbaPcbPaths.Remove(mbaPartPbc.ManagedProjectGuid);
                    result = OpenPcbDoc(mbaPartPbc, progressData);
                }
            }
            else
            {
                result = BuildPcb(mbaPartPbc, progressData);
                if (result != null)
                {
                    // Remembering the file name lets later groups with the same guid open this
                    // file instead of checking the PCB out again.
                    definedMbaPcbPaths[mbaPartPbc.ManagedProjectGuid] = GetFileName(result);
                }
                else
                {
                    ErrorHandlingService.LogWarning("Failed to add PCB part " + mbaPartPbc.Name);
                }
            }

            return result;
        }

        /// <summary>
        /// Virtual so a subclass can change how the existence of a part file is checked.
        /// </summary>
        protected virtual bool DoesPartExist(string pcbPath)
        {
            return File.Exists(pcbPath);
        }

        private AssemblyDocumentType BuildPcb(IMbaPartPcb mbaPartPbc, UiProgressData progressData)
        {
            definedPcbVariants.TryGetValue(mbaPartPbc.ManagedProjectGuid, out string partVariant);
            try
            {
                // On success the active document is taken as the built PCB, so checkout must leave
                // it active. The out value is discarded.
                bool checkedoutSuccessfully = userActionsService.CheckoutPcbByManagedProjectGuid(mbaPartPbc.ManagedProjectGuid, GetAvailableProjects(progressData), progressData, partVariant, out _, true);
                return checkedoutSuccessfully ? GetActivDocument() : default;
            }
            catch (Exception e)
            {
                ErrorHandlingService.Logger.Error(e, $"Failed to build the pcb: {e.Message}");
                return default;
            }
        }

        private ProjectData[] GetAvailableProjects(UiProgressData progressData)
        {
            // Without a connection an empty project array is passed to checkout instead of failing
            // here.
            var connection = serverConnectionService.CheckConnectionStatus(false, false);
            return connection != null ? projectService.GetAvailableProjects(connection, progressData) : Array.Empty<ProjectData>();
        }
    }
}
