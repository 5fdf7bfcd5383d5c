/*
 * Applies a batch of multi-board design changes to an open NX assembly. Additions insert PCB or
 * body components, transformations move existing components, and removals take them out.
 * ApplyChanges must run first in each batch because it stores the caller's PCB path and variant
 * dictionaries, which the PCB opening and checkout steps then read and update in place. A PCB part
 * is reused when already loaded, opened from a recorded path, or checked out from the server. Body
 * parts are loaded from the project's converted directory and registered as enclosures in the
 * document service.
 */
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Core.Mba;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using LinearAlgebra.Matricies;
using NXOpen;
using NXOpen.Assemblies;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Component = NXOpen.Assemblies.Component;
using Part = NXOpen.Part;
using Point3d = NXOpen.Point3d;
using Vector3d = NXOpen.Vector3d;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration
{
    /// <summary>
    /// Not MEF-exported; one instance is built for a given assembly part, with its services passed
    /// in directly.
    /// </summary>
    public class MultiboardConstructor
    {
        private readonly NXOpen.Part assemblyPart;
        private readonly HostingService hostingService;
        private readonly IServerConnectionService serverConnectionService;
        private readonly IProjectService projectService;
        private readonly IUserActionsService userActionsService;
        private readonly IErrorHandlingService errorHandlingService;
        private readonly IDocumentService documentService;
        private readonly ProjectDirectoryStructure projectFolderStructure;
        private readonly IMeasurementUnitsService measurementUnitsService;
        /// <summary>
        /// Identity rotation passed to MoveComponent, so that move only translates.
        /// </summary>
        private readonly Matrix3x3 idMatrix;
        /// <summary>
        /// Maps managed project guid to PCB part path. The caller's dictionary is kept by
        /// reference, so entries added or removed here are visible to the caller.
        /// </summary>
        private Dictionary<string, string> definedMbaPcbPaths;
        /// <summary>
        /// Maps managed project guid to the variant value passed to checkout; a guid with no entry
        /// is checked out with null.
        /// </summary>
        private Dictionary<string, string> definedPcbVariants;

        public MultiboardConstructor(Part assemblyPart, IServerConnectionService serverConnectionService, IProjectService projectService, IUserActionsService userActionsService, IErrorHandlingService errorHandlingService, IMeasurementUnitsService measurementUnitsService, HostingService hostingService, IDocumentService documentService, ProjectDirectoryStructure projectFolderStructure)
        {
            this.assemblyPart = assemblyPart;
            this.serverConnectionService = serverConnectionService;
            this.projectService = projectService;
            this.measurementUnitsService = measurementUnitsService;
            this.errorHandlingService = errorHandlingService;
            this.userActionsService = userActionsService;
            this.hostingService = hostingService;
            this.documentService = documentService;
            this.projectFolderStructure = projectFolderStructure;

            idMatrix = new Matrix3x3()
            {
                Xx = 1,
                Xy = 0,
                Xz = 0,
                Yx = 0,
                Yy = 1,
                Yz = 0,
                Zx = 0,
                Zy = 0,
                Zz = 1
            };
        }

        /// <summary>
        /// Additions are grouped by GroupIdentifier and handled first, one group at a time, and the
        /// remaining changes follow in order. Except yields distinct items, so a repeated
        /// non-addition change is applied once. Change types other than Transformation and Removal
        /// are ignored.
        /// </summary>
        public void ApplyChanges(IEnumerable<DesignChangeItem> changes, Dictionary<string, string> definedMbaPcbPaths, Dictionary<string, string> definedPcbVariants, UiProgressData progressData)
        {
            this.definedMbaPcbPaths = definedMbaPcbPaths;
            this.definedPcbVariants = definedPcbVariants;
            var additionChanges = changes.Where(item => item.ChangeType == DataChangeType.Addition);
            var additionGroups = additionChanges.GroupBy(c => c.MbaObject.GroupIdentifier);

            foreach (var changesGroup in additionGroups)
            {
                ApplyAdditionChange(changesGroup, progressData);
            }

            var otherChanges = changes.Except(additionChanges);

            foreach (var change in otherChanges)
            {
                switch (change.ChangeType)
                {
                    case DataChangeType.Transformation:
                        ApplyPositionChange(change);
                        break;
                    case DataChangeType.Removal:
                        ApplyRemovingChange(change);
                        break;
                }
            }
        }

        private void ApplyRemovingChange(DesignChangeItem change)
        {
            // Changes whose instance is not an NX component are skipped. A body is only dropped
            // from the enclosure list, while anything else is removed from the assembly as a PCB
            // component.
            if (!(change.MbaObject.Instance is Component component)) return;

            if (change.MbaObject is IMbaPartBody)
            {
                RemoveEnclosure(component);
                return;
            }

            RemovePcb(component);
        }

        private void RemovePcb(Component component)
        {
            // The prototype is read while the component still belongs to the assembly. Its part is
            // then closed with its whole tree, unless it is not a Part or is currently displayed.
            var definition = component.Prototype;
            component.DirectOwner.RemoveComponent(component);
            if (!(definition is Part part) || part.IsPartDisplayed()) return;

            part.Close(BasePart.CloseWholeTree.True, BasePart.CloseModified.CloseModified, null);
        }

        // enclosures are body parts
        private void RemoveEnclosure(Component component)
        {
            var enclosures = documentService.EnclosureModels;
            var componentPath = component.GetJournalIdPath();
            // The enclosure is matched to the component by comparing journal-ID paths element by
            // element.
            var enclosureToRemove = enclosures.FirstOrDefault(body => body.PathToComponent.SequenceEqual(componentPath));
            if (enclosureToRemove == null) return;

            enclosures.Remove(enclosureToRemove);
            // The shortened list is assigned back, and listeners are told which assembly changed
            // through its full path.
            documentService.EnclosureModels = enclosures;
            documentService.RaiseEnclosureModelsUpdated(assemblyPart.FullPath);
        }

        private void ApplyPositionChange(DesignChangeItem change)
        {
            // The component comes from the old object, while the target transform comes from the
            // new one; changes without an old component are skipped.
            if (!(change.OldObject is IMbaObject oldMbaObject) || !(oldMbaObject.Instance is Component component)) return;

            var boardPosition = GetNxPosition(change.MbaObject.Transform);
            // Orientation is set before position because SetComponentPosition reads the position
            // after the rotation moves, so its delta also cancels any shift those moves caused.
            SetComponentOrientation(component, boardPosition.RotationMatrix);
            SetComponentPosition(component, new Point3d(boardPosition.TranslationX, boardPosition.TranslationY, boardPosition.TranslationZ));
        }

        private void SetComponentPosition(Component componentToMove, Point3d targetPosition)
        {
            // Moves by the difference between target and current origin with no rotation; for
            // current (10, 0, 5) and target (12, 3, 5) the delta is (2, 3, 0).
            componentToMove.GetPosition(out var currentPosition, out _);
            var delta = new Vector3d(targetPosition.X - currentPosition.X, targetPosition.Y - currentPosition.Y, targetPosition.Z - currentPosition.Z);
            assemblyPart.ComponentAssembly.MoveComponent(componentToMove, delta, idMatrix);
        }

        private void SetComponentOrientation(Component componentToMove, DoubleMatrix targetOrientation)
        {
            componentToMove.GetPosition(out _, out var currentOrientation);
            var currentOrientationDouble = TransformService.ConvertNXMatrixToDoubleMatrix(currentOrientation);
            // Two zero-translation moves: the first applies the inverse of the current orientation
            // and the second applies the target orientation, so the target is not simply stacked
            // on the current rotation.
            hostingService.ActiveAssembly().ComponentAssembly.MoveComponent(componentToMove, new Vector3d(), TransformService.ConvertDoubleMatrixToNXMatrix(currentOrientationDouble.Inverse));
            hostingService.ActiveAssembly().ComponentAssembly.MoveComponent(componentToMove, new Vector3d(), TransformService.ConvertDoubleMatrixToNXMatrix(targetOrientation));
        }

        private void ApplyAdditionChange(IEnumerable<DesignChangeItem> changesGroup, UiProgressData progressData)
        {
            // The kind of the whole group is decided by its first item; an empty group does
            // nothing.
            if (!changesGroup.Any()) return;
            var mbaObject = changesGroup.First().MbaObject;
            if (mbaObject is IMbaPartPcb mbaPartPbc)
            {
                AddPcbPart(mbaPartPbc, changesGroup, progressData);
            }

            if (mbaObject is IMbaPartBody)
            {
                var components = new List<Component>();
                // OfType drops items that are not bodies. Each body is loaded from the path
                // GetBodyPath gives, and a body with an empty path is logged and skipped.
                foreach (var changeItem in changesGroup.Select(item => item.MbaObject).OfType<IMbaPartBody>())
                {
                    var partPath = GetBodyPath(changeItem);
                    if (string.IsNullOrEmpty(partPath))
                    {
                        errorHandlingService.LogWarning("Body could not be added: " + changeItem.ModelData.ModelDisplayName);
                        continue;
                    }

                    components.Add(AddComponent(changeItem, partPath));
                }

                // All components added for this group are registered as enclosures in one pass.
                AddEnclosures(components);
            }
        }

        /// <summary>
        /// Overridable; for a model named Housing the path is ConvertedDirectory\Housing.prt.
        /// </summary>
        protected virtual string GetBodyPath(IMbaPartBody mbaPartBody) => Path.Combine(projectFolderStructure.ConvertedDirectory, mbaPartBody.ModelData.ModelDisplayName + ".prt");

        private void AddEnclosures(List<Component> components)
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                var enclosures = documentService.EnclosureModels;
                foreach (var component in components)
                {
                    // Components whose prototype is not a Part are skipped.
                    if (!(component.Prototype is Part part))
                        continue;

                    var enclosure = new EnclosureBody
                    {
                        Name = part.Name,
                        Component = component,
                        PathToComponent = component.GetJournalIdPath(),
                        Device = assemblyPart.Name
                    };
                    // A component already listed under the same journal-ID path is not added
                    // twice.
                    var isAlreadyEnclosure = enclosures.Any(c => enclosure.PathToComponent.SequenceEqual(c.PathToComponent));
                    if (isAlreadyEnclosure) continue;

                    enclosures.Add(enclosure);
                    errorHandlingService.Logger.Debug($"Adding body part '{component.Name}' as enclosure");
                }

                // The list is written back and the update raised only when its count differs from
                // what EnclosureModels currently reports.
                if (documentService.EnclosureModels.Count != enclosures.Count)
                {
                    documentService.EnclosureModels = enclosures;
                    documentService.RaiseEnclosureModelsUpdated(assemblyPart.FullPath);
                }
            }
        }

        private void AddPcbPart(IMbaPartPcb mbaPartPbc, IEnumerable<DesignChangeItem> changes, UiProgressData progressData)
        {
            // An already loaded part with the same project id is reused. Otherwise the part is
            // opened or checked out, and a null result adds nothing.
            var part = hostingService.GetAllParts().FirstOrDefault(p => p.GetProjectId().Equals(mbaPartPbc.ManagedProjectGuid));
            part ??= OpenPcbPart(mbaPartPbc, progressData);
            if (part is null) return;

            // Every item of the group becomes its own component of the same part file, each placed
            // at its own transform.
            foreach (var changeItem in changes.Select(c => c.MbaObject))
            {
                AddComponent(changeItem, GetPartPath(part));
            }
        }

        /// <summary>
        /// Overridable lookup of a part's file path, also used to match loaded parts by path.
        /// </summary>
        protected virtual string GetPartPath(BasePart part) => part.FullPath;

        private Part OpenPcbPart(IMbaPartPcb mbaPartPbc, UiProgressData progressData)
        {
            Part part;
            // A recorded path whose file is gone is forgotten and the method runs again. With the
            // guid removed, the second pass goes to checkout, so it recurses at most once.
            if (definedMbaPcbPaths.TryGetValue(mbaPartPbc.ManagedProjectGuid, out var pcbPath))
            {
                if (DoesPartExist(pcbPath))
                {
                    part = OpenPcbPart(pcbPath, mbaPartPbc);
                }
                else
                {
                    definedMbaPcbPaths.Remove(mbaPartPbc.ManagedProjectGuid);
                    return OpenPcbPart(mbaPartPbc, progressData);
                }
            }
            else
            {
                part = BuildPcb(mbaPartPbc, progressData);
                if (part == null)
                {
                    errorHandlingService.LogWarning("Failed to add PCB part " + mbaPartPbc.Name);
                }
                else
                {
                    // The new part's path is recorded, so later groups for the same guid open the
                    // file instead of checking it out again.
                    definedMbaPcbPaths[mbaPartPbc.ManagedProjectGuid] = GetPartPath(part);
                }
            }

            // The PCB part is taken off display, and the assembly is made the displayed part again
            // before returning.
            part?.Undisplay();
            hostingService.McadSession.Parts.SetActiveDisplay(assemblyPart, DisplayPartOption.AllowAdditional, PartDisplayPartWorkPartOption.UseLast, out _);
            return part;
        }

        protected virtual bool DoesPartExist(string path) => File.Exists(path);

        private Part OpenPcbPart(string pcbPath, IMbaPartPcb mbaPartPbc)
        {
            // A part already loaded under this path is reused; otherwise the file is opened.
            var part = hostingService.McadSession.Parts.ToArray().FirstOrDefault(p => GetPartPath(p).Equals(pcbPath)) as Part;
            // hasOpened is true when a part with this path was already loaded; on a guid mismatch
            // only a part this call opened is closed.
            var hasOpened = part != null;
            part ??= hostingService.McadSession.Parts.Open(pcbPath, out _);

            // check guid
            var pcbGuid = part.GetParameter(ParamsStorage.ProjectParameterManagedProjectGuid);
            // The part's stored managed project guid must match the requested one; a missing or
            // different guid gives a warning and null.
            if (!string.IsNullOrEmpty(pcbGuid) && pcbGuid.Equals(mbaPartPbc.ManagedProjectGuid))
            {
                return part;
            }

            errorHandlingService.LogWarning(string.Format(LocalizedStrings.WarningPcbDoesNotCorrespondToMbProject, mbaPartPbc.Name));
            if (!hasOpened)
            {
                part.Close(BasePart.CloseWholeTree.False, BasePart.CloseModified.CloseModified, null);
            }

            return null;
        }

        private Part BuildPcb(IMbaPartPcb mbaPartPbc, UiProgressData progressData)
        {
            // Active-document notifications are suspended during checkout and restored in finally,
            // even when checkout throws.
            documentService.ActiveDocNotificationSuspended = true;
            var definedVariant = definedPcbVariants.TryGetValue(mbaPartPbc.ManagedProjectGuid, out var value) ? value : null;
            
            try
            {
                // The out error is not used; a false result and an exception both give null.
                var hasOpened = userActionsService.CheckoutPcbByManagedProjectGuid(
                    mbaPartPbc.ManagedProjectGuid,
                    GetAvailableProjects(progressData),
                    progressData, definedVariant,
                    out var error, true
                );
                if (!hasOpened)
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                errorHandlingService.Logger.Error(e, e.Message);
                return null;
            }
            finally
            {
                documentService.ActiveDocNotificationSuspended = false;
            }

            // After a successful checkout, the part currently displayed in the session is
            // returned.
            return hostingService.McadSession.Parts.Display;
        }

        private Component AddComponent(IMbaObject mbaObject, string partPath)
        {
            // Position and orientation both come from the converted board transform; the part load
            // status is discarded.
            var boardPosition = GetNxPosition(mbaObject.Transform);
            var position = new Point3d(boardPosition.TranslationX, boardPosition.TranslationY, boardPosition.TranslationZ);
            var orientation = TransformService.ConvertDoubleMatrixToNXMatrix(boardPosition.TransformationMatrix);

            return assemblyPart.ComponentAssembly.AddComponent(partPath, mbaObject.Name, mbaObject.Designator, position, orientation, -1, out _);
        }

        private BodyTransformation GetNxPosition(DoubleMatrix transform)
        {
            // Every call makes assemblyPart the displayed part first, so callers that add or move
            // components do so with the assembly displayed.
            hostingService.McadSession.Parts.SetActiveDisplay(assemblyPart, DisplayPartOption.AllowAdditional, PartDisplayPartWorkPartOption.UseLast, out _);

            // Translations come in board coordinates (DM_Mils is the Mils case) and are converted to NX units;
            // rotation is left unscaled.
            return BodyTransformation.FromTransformationMatrix(transform).ConvertTranslation(d => measurementUnitsService.ConvertToNXUnits(d, BoardUnitType.DM_Mils));
        }

        private ProjectData[] GetAvailableProjects(UiProgressData progressData)
        {
            var connectionData = serverConnectionService.CheckConnectionStatus(false, false);
            // Without a server connection, an empty project array is passed on instead of querying
            // the project service.
            return connectionData == null ? Array.Empty<ProjectData>() : projectService.GetAvailableProjects(connectionData, progressData);
        }
    }
}
