/*
 * Supplies the NX-specific steps of a generic multiboard constructor, typed on NX parts and
 * assembly components, as overrides: finding, opening, closing and naming documents, and adding,
 * removing and repositioning components. Every placement goes through GetNxPosition. It first
 * makes the assembly part the displayed and work part, then turns a board-space transform into a
 * translation in NX units plus a rotation. Components added here are tagged with their MBA object
 * UID in a collaboration parameter store. PCB documents are matched by file name and then checked
 * against a stored managed-project GUID.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Core.Mba;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using NXOpen;
using NXOpen.Assemblies;
using LinearAlgebra.Matricies;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration
{
    public class NxMultiboardConstructor : MultiBoardConstructor<NXOpen.Part, NXOpen.Assemblies.Component>
    {
        private readonly NXOpen.Part assemblyPart;
        private readonly NXOpen.Session mcadSession;
        private readonly IMeasurementUnitsService measurementUnitsService;

        /// <summary>
        /// Creates a multiboard constructor for the specified assembly level.
        /// </summary>
        /// <param name="assemblyPart">the assembly part to modify</param>
        public NxMultiboardConstructor(NXOpen.Part assemblyPart,
            IServerConnectionService serverConnectionService, IProjectService projectService,
            IUserActionsService userActionsService, IErrorHandlingService errorHandlingService, IMeasurementUnitsService measurementUnitsService,
            NXOpen.Session mcadSession, IDocumentService documentService,
            ProjectDirectoryStructure projectFolderStructure)
            : base(assemblyPart, projectFolderStructure, serverConnectionService, projectService,
                errorHandlingService, userActionsService, documentService, ".prt")
        {
            this.assemblyPart = assemblyPart;
            this.measurementUnitsService = measurementUnitsService;
            this.mcadSession = mcadSession;
        }

        /// <summary>
        /// Applies a position change for a given design change item
        /// </summary>
        /// <param name="change">the change item to perform the position change for</param>
        protected override void ApplyPositionChange(DesignChangeItem change)
        {
            // Only changes whose old object is an MBA object backed by an NX component can be
            // moved; any other change is skipped silently.
            if (!(change.OldObject is IMbaObject oldObject) || !(oldObject.Instance is NXOpen.Assemblies.Component component))
            {
                return;
            }

            // The position comes from the new object's transform while the component comes from
            // the old object, so the existing component is moved in place rather than replaced.
            var newPos = GetNxPosition(change.MbaObject.Transform);
            component.SetPosition(
                new Point3d(newPos.TranslationX,
                    newPos.TranslationY,
                    newPos.TranslationZ),
                newPos.RotationMatrix.ToNxMatrix());
        }

        protected override void Close(NXOpen.Part document)
        {
            // Undisplaying takes the part out of view without closing it, so it stays loaded in
            // the session.
            document.Undisplay();
        }

        protected override EnclosureBody ConvertToEnclosure(NXOpen.Assemblies.Component enclosureComponent)
        {
            // The enclosure is named after the component's prototype part, and the device is this
            // constructor's assembly part.
            return new EnclosureBody()
            {
                Name = (enclosureComponent.Prototype as NXOpen.Part).Name,
                Component = enclosureComponent,
                PathToComponent = enclosureComponent.GetJournalIdPath(),
                Device = assemblyPart.Name
            };
        }

        /// <summary>
        /// returns the active document
        /// </summary>
        protected override NXOpen.Part GetActivDocument()
        {
            return mcadSession.Parts.Display;
        }

        protected override string GetFileName(NXOpen.Part document)
        {
            // OpenDocument compares this value with a requested path to find parts that are
            // already loaded, so overriding it changes how open parts are matched.
            return document.FullPath;
        }

        protected override string GetName(NXOpen.Assemblies.Component component)
        {
            return component.Name;
        }

        protected override List<string> GetPath(NXOpen.Assemblies.Component component)
        {
            return component.GetJournalIdPath();
        }

        protected override NXOpen.Part GetPcbDoc(string projectId)
        {
            // Returns the first loaded part whose project id equals the given one, compared
            // case-sensitively, or null when none matches.
            return mcadSession.Parts.OfType<NXOpen.Part>().FirstOrDefault(p =>
                p.GetProjectId().Equals(projectId));
        }

        protected override NXOpen.Part OpenDocument(string path, IMbaPartPcb mbaPartPbc)
        {
            // Reuses a loaded part whose GetFileName equals the path, and records whether it was
            // loaded so the rejection path closes only parts this call opened.
            var pcbDoc =
                mcadSession.Parts.ToArray().FirstOrDefault(p => GetFileName(p as NXOpen.Part).Equals(path)) as NXOpen.Part;
            var alreadyOpen = pcbDoc != null;
            if (pcbDoc is null)
            {
                pcbDoc = this.mcadSession.Parts.Open(path, out var _);
            }
            var pcbManagedProjectGuid =
                pcbDoc.GetParameter(ParamsStorage.ProjectParameterManagedProjectGuid);

            // A part is accepted only when its stored managed-project GUID is non-empty and equals
            // the MBA part's GUID; otherwise a warning is logged and null is returned.
            if (!string.IsNullOrEmpty(pcbManagedProjectGuid) &&
                pcbManagedProjectGuid.Equals(mbaPartPbc.ManagedProjectGuid))
            {
                return pcbDoc;
            }

            this.ErrorHandlingService.LogWarning(string.Format(
                LocalizedStrings.WarningPcbDoesNotCorrespondToMbProject, mbaPartPbc.Name));

            // Parts the user already had open are left open even when rejected.
            if (!alreadyOpen)
            {
                pcbDoc.Close(BasePart.CloseWholeTree.False, BasePart.CloseModified.CloseModified, null);
            }

            return null;
        }

        protected override void RemoveComponent(NXOpen.Assemblies.Component component)
        {
            // The prototype is read before removal because the component is detached from its
            // owner afterwards.
            var prototype = component.Prototype;
            component.DirectOwner.RemoveComponent(component);
            // The prototype part and its tree are closed only when it is not displayed, so a part
            // the user is viewing stays open.
            if (prototype is NXOpen.Part part && !part.IsPartDisplayed())
            {
                part.Close(BasePart.CloseWholeTree.True, BasePart.CloseModified.CloseModified, null);
            }
        }

        /// <summary>
        /// Adds a component to the parent
        /// </summary>
        /// <param name="partPath">the path to the add component</param>
        protected override NXOpen.Assemblies.Component AddComponent(IMbaObject mbaObject, string partPath)
        {
            var newPos = GetNxPosition(mbaObject.Transform);
            // The component is added to this constructor's assembly part, not to whichever part is
            // displayed, at the converted position.
            var component = this.assemblyPart.ComponentAssembly.AddComponent(partPath, mbaObject.Name, mbaObject.Designator,
              new Point3d(newPos.TranslationX, newPos.TranslationY, newPos.TranslationZ), newPos.TransformationMatrix.ToNxMatrix(),
              -1, out var _);
            // Storing the UID on the component ties it back to its MBA object.
            ParamsStorage.SetParameter(component, ParamsStorage.CollaborationStorageNAME, ParamsStorage.ComponentParameterMbaObjectUid, mbaObject.UID);
            return component;
        }

        private BodyTransformation GetNxPosition(DoubleMatrix transform)
        {
            // Switches the display to the assembly part on every call, so adding or moving a
            // component also changes what the user sees; the load status is ignored.
            mcadSession.Parts.SetActiveDisplay(assemblyPart, DisplayPartOption.AllowAdditional,
                PartDisplayPartWorkPartOption.SameAsDisplay, out var partLoadStatus);

            // For example, a translation of 1000 mil becomes 25.4 in a millimetre part or 1.0 in
            // an inch part; only the translation is scaled, not the rotation.
            return BodyTransformation
                .FromTransformationMatrix(transform)
                // From board coordinates to NX units (mm or inch).
                .ConvertTranslation(d => measurementUnitsService.ConvertToNXUnits(d, BoardUnitType.Mil));
        }
    }
}
