/*
 * Wraps the NX Open session to create, add, find and remove components of an assembly part. One
 * shared instance is created on first request and holds the session it fetched at construction.
 * Component queries go through GetAllComponents, which filters the root's direct children and then
 * appends serialized entries from storage. The type id, CCID, designator, variant and name lookups
 * filter that lazy sequence. Creating a component builds a FileNew from the default template.
 * Adding an existing file opens it only when needed and places it at a given coordinate system.
 */
using Melnotro.Designer.Mcad.NXAddIn.Design;
using Melnotro.Designer.Mcad.NXAddIn.Design.Serialization;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using NXOpen;
using NXOpen.Assemblies;
using NXOpen.Positioning;
using NXOpen.UF;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static Melnotro.Designer.Mcad.NXAddIn.MechatronicAddIn;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration
{
    public class AssemblyManager
    {
        /// <summary>
        /// Set on the first GetInstance call and reused after that; the public constructor can
        /// still make separate instances.
        /// </summary>
        private static AssemblyManager instance = null;

        private Session nxsession;

        public static AssemblyManager GetInstance()
        {
            if (instance == null)
            {
                instance = new AssemblyManager();
            }
            return instance;
        }

        public AssemblyManager()
        {
            nxsession = Session.GetSession();
        }

        public Session GetSession()
        {
            return this.nxsession;
        }

        /// <summary>
        /// Parses UGII_MAJOR_VERSION from the NX environment, so "12" gives 12 and any value that
        /// does not parse as an integer gives 0.
        /// </summary>
        public int GetNXMajorVersion
        {
            get
            {
                return int.TryParse(nxsession.GetEnvironmentVariableValue("UGII_MAJOR_VERSION"), out int version) ? version : 0;
            }
        }

        /// <summary>
        /// Null when CreateNewFile finds no default template; otherwise the committed object as a
        /// Part, or null if the commit yields something else.
        /// </summary>
        public Part CreateNewPart(string filePath)
        {
            return CreateNewFile(filePath)?.Commit() as Part;
        }

        /// <summary>
        /// Returns a configured but uncommitted FileNew builder, or null when no default template
        /// is configured. CreateNewPart commits it directly, and CreateNewComponent hands it to a
        /// component builder.
        /// </summary>
        public FileNew CreateNewFile(string componentFilePath)
        {
            TemplateManager service = TemplateManager.GetInstance();

            var builder = nxsession.Parts.FileNew();

            // There are two ways to create file :
            //from the template file, for that builder.TemplateFileName should be specified, and
            //2)creating blank instance , for that the builder.UseBlankTemplate should be set to true

            builder.TemplateFileName = service.DefaultModelTemplate;
            // The template check runs before the delete below, so a missing template leaves any
            // existing file at the path untouched.
            if (string.IsNullOrEmpty(builder.TemplateFileName))
            {
                ErrorHandlingService.LogError("Can't create part '" + componentFilePath + "' due to template not found", null, LogEntry.LogType.Simple, LogEntry.Status.Success);
                return null;
            }

            // An existing file at the target path is deleted before a new part is created there,
            // once the default template lets the part be created.
            if (File.Exists(componentFilePath))
            {
                File.Delete(componentFilePath);
            }
            // Template mode rather than blank, matching the template file name set above.
            builder.UseBlankTemplate = false;

            // The application name specifies a recognized NX application. These are applications whose .dll files have been loaded into NX. Typically applications are only NX modules with related menus.
            builder.ApplicationName = "ModelTemplate";
            // Units come from the template manager so they agree with the default model template.
            builder.Units = service.DefaultTemplateUnits;
            builder.RelationType = "";
            builder.UsesMasterModel = "No";
            builder.TemplateType = FileNewTemplateType.Item;
            builder.ItemType = "";
            builder.Specialization = "";
            builder.SetCanCreateAltrep(false);
            builder.NewFileName = componentFilePath;
            builder.MasterFileName = "";
            // The new file is not made the displayed part, so the current display is kept.
            builder.MakeDisplayedPart = false;
            builder.DisplayPartOption = DisplayPartOption.AllowAdditional;

            return builder;
        }

        /// <summary>
        /// Creates a new part file from the default template and inserts it under assemblyPart.
        /// Both the component and its reference set are named after the file name without
        /// extension. The new component then becomes the work component. Returns null when no
        /// template is available.
        /// </summary>
        public Component CreateNewComponent(Part assemblyPart, string componentFilePath)
        {
            var name = Path.GetFileNameWithoutExtension(componentFilePath);

            /* 
             when working with the Teamcenter Integration in 8.5 the automatic native mode does not 
             save additional files see PR 7368061 
             */
            var isTeamcenter = ImportExportSettings.IsTeamcenterModeWithLocalComponents;
            try
            {
                // In Teamcenter mode with local components, native mode is on only for this call;
                // the finally block turns it off again on the null return and on an exception.
                if (isTeamcenter)
                {
                    this.nxsession.PdmSession.SetNativeMode(true, true);
                }

                CreateNewComponentBuilder builderCnc = assemblyPart.AssemblyManager.CreateNewComponentBuilder();

                builderCnc.ReferenceSetName = name;
                builderCnc.NewComponentName = name;

                var file = CreateNewFile(componentFilePath);

                if (file == null)
                {
                    return null;
                }

                builderCnc.NewFile = file;
                NXOpen.NXObject committedObject;
                committedObject = builderCnc.Commit();
                // The builder is destroyed once committed; the committed component stays in the
                // assembly.
                builderCnc.Destroy();

                PartLoadStatus partLoadStatus;
                // Making the new component the work component is a side effect callers keep until
                // ResetWorkComponent or another SetWorkComponent call.
                this.nxsession.Parts.SetWorkComponent((Component)committedObject, out partLoadStatus);
                partLoadStatus.Dispose();
                return committedObject as Component;
            }
            finally
            {
                if (isTeamcenter)
                {
                    nxsession.PdmSession.SetNativeMode(false, true);
                }
            }
        }

        public Component GetRootComponent()
        {
            // The null check guards only a missing work part, in which case null is returned.
            return nxsession.Parts.Work?.ComponentAssembly.RootComponent;
        }

        /// <summary>
        /// Looks the assembly up again by its journal identifier and searches only the root's
        /// direct children, not deeper levels. Display names are compared case-insensitively and
        /// the first match is returned. Returns null when the lookup yields no root or no children.
        /// </summary>
        public NXObject GetComponent(NXObject assemblyPart, string componentDisplayName)
        {
            var id = assemblyPart.JournalIdentifier;

            var children = nxsession.Parts.FindObject(id)
                ?.ComponentAssembly?.RootComponent?.GetChildren();
            if (children == null)
            {
                return null;
            }

            return children.FirstOrDefault(x => x.DisplayName.Equals(componentDisplayName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A lazy iterator, so nothing here runs until the result is enumerated, including the
        /// forced save. Each new enumeration repeats the query and the saving.
        /// </summary>
        public IEnumerable<INxComponentProxy> GetAllComponents(
            Part assemblyPart,
            Component boardComponent,
            SerializedNxComponentStorage storage,
            bool forceSavingModels = false)
        {
            var id = assemblyPart.JournalIdentifier;

            // Keeps only children that have neither the copper-layer nor the inter-layer parameter
            // in the component attribute set, which leaves layer bodies out.
            var allComponents = nxsession.Parts.FindObject(id).ComponentAssembly.RootComponent.GetChildren()
                .Where(x => string.IsNullOrEmpty(x.GetComponentParameter(ParamsStorage.CopperLayer, false, "Melnotro_NX_ComponentAttribSet", false)) &&
                            string.IsNullOrEmpty(x.GetComponentParameter(ParamsStorage.InterLayer, false, "Melnotro_NX_ComponentAttribSet", false))
                );

            // Also drops instances of the board's own prototype and those whose prototype has an
            // empty name. ToArray fixes the set so the save loop and the yields below see the same
            // components.
            allComponents = allComponents.Where(c => c.Prototype != boardComponent.Prototype && !string.IsNullOrEmpty(c.Prototype.Name)).ToArray();

            if (forceSavingModels)
            {
                var uFSession = UFSession.GetUFSession();

                // Grouping by prototype part means a part shared by several instances is saved
                // once.
                var modifiedComponents = allComponents
                .GroupBy(c => c.Prototype as Part)
                .ToDictionary(g => g.Key, g => g.ToList());

                var savePath = ImportExportSettings.GetImportedComponentPartsFolderPath(assemblyPart);

                foreach (var compsByMcadModel in modifiedComponents)
                {
                    var part = compsByMcadModel.Key;

                    // Unmodified parts are skipped, so only parts with pending changes are
                    // written.
                    if (!uFSession.Part.IsModified(part.Tag))
                    {
                        continue;
                    }

                    // Outside Teamcenter mode, a part with no file on disk gets a permanent name
                    // in the imported-parts folder, made unique by GetUniqueFileName; if
                    // Resistor.prt is taken it becomes Resistor_1.prt.
                    if (!ImportExportSettings.IsTeamCenterMode && !File.Exists(part.FullPath))
                    {
                        var path = Path.Combine(savePath, part.Name + ".prt");
                        var uniquePath = GetUniqueFileName(path);
                        part.AssignPermanentName(uniquePath);
                    }

                    // Saves the part alone, without its components, and keeps it open.
                    MixedMode.Execute(() => part.Save(BasePart.SaveComponents.False, BasePart.CloseAfterSave.False), false);
                }
            }

            // Live components come first, then the serialized components from storage, when
            // storage is given.
            foreach (var nxComponent in allComponents)
            {
                yield return new SimpleNxComponentProxy(nxComponent);
            }

            if (storage != null)
            {
                foreach (var serializedComponent in storage.GetSerializedComponents())
                {
                    yield return serializedComponent;
                }
            }
        }

        /// <summary>
        /// Includes serialized components from storage and keeps only those carrying the variant
        /// parameter.
        /// </summary>
        public IEnumerable<INxComponentProxy> FindAllComponentWithVariants(
            Part assemblyPart,
            Component boardComponent,
            SerializedNxComponentStorage storage)
        {
            return GetAllComponents(assemblyPart, boardComponent, storage)
                .Where(x => x.HasComponentParameter(ParamsStorage.ComponentVariantParameter, false));
        }

        /// <summary>
        /// Passes null storage so only live NX components are returned; prototypes are matched by
        /// Tag rather than by object identity.
        /// </summary>
        public IEnumerable<Component> GetAllComponentsByPart(Part assembly, Component boardComponent, Part componentPart)
        {
            return GetAllComponents(assembly, boardComponent, null)
                .Select(proxy => proxy.Instance)
                .Where(c => (c.Prototype as Part)?.Tag == componentPart.Tag);
        }

        /// <summary>
        /// Removes the first direct child whose display name matches case-insensitively, using the
        /// same lookup as GetComponent.
        /// </summary>
        public void DeleteComponent(NXObject assemblyPart, string componentDisplayName)
        {
            var id = assemblyPart.JournalIdentifier;
            var assemblyComponent = GetComponent(assemblyPart, componentDisplayName) as Component;

            nxsession.Parts.FindObject(id).ComponentAssembly.RemoveComponent(assemblyComponent);
        }

        /// <summary>
        /// Yields nothing for an empty type id or a null assembly. Otherwise it yields each proxy
        /// whose type id, resolved through the settings cache, matches case-insensitively.
        /// </summary>
        public IEnumerable<INxComponentProxy> GetComponentsByTypeId(Part assemblyPart,
             Component boardComponent,
            string componentTypeId,
            ServerSettingsLazyCache serverSettingsCache,
            SerializedNxComponentStorage storage)
        {
            if (string.IsNullOrEmpty(componentTypeId))
            {
                yield break;
            }

            if (assemblyPart == null)
            {
                yield break;
            }

            var allComponents = GetAllComponents(assemblyPart, boardComponent, storage);

            foreach (var component in allComponents)
            {
                var currentTypeId = component.GetComponentTypeId(serverSettingsCache);

                if (componentTypeId.Equals(currentTypeId, StringComparison.InvariantCultureIgnoreCase))
                {
                    yield return component;
                }
            }
        }

        /// <summary>
        /// Yields nothing for an empty CCID; otherwise it yields each proxy, live or serialized,
        /// whose CCID matches case-insensitively.
        /// </summary>
        public IEnumerable<INxComponentProxy> FindComponentsByCcid(Part assembly, Component boardComponent, ServerSettingsLazyCache serverSettingsCache, SerializedNxComponentStorage storage, string ccid)
        {
            if (string.IsNullOrEmpty(ccid))
            {
                yield break;
            }

            var allComponents = GetAllComponents(assembly, boardComponent, storage);

            foreach (var component in allComponents)
            {
                var currentCcid = component.GetCCID(serverSettingsCache);

                if (ccid.Equals(currentCcid, StringComparison.InvariantCultureIgnoreCase))
                {
                    yield return component;
                }
            }
        }

        /// <summary>
        /// Unlike the other lookups, the designator comparison is exact and case-sensitive. Returns
        /// the first match, or null for an empty designator or no match.
        /// </summary>
        public INxComponentProxy FindComponentByDesignator(Part assembly, Component boardComponent, SerializedNxComponentStorage storage, string designator)
        {
            if (string.IsNullOrEmpty(designator))
            {
                return null;
            }

            return GetAllComponents(assembly, boardComponent, storage)
                .FirstOrDefault(x => x.Designator == designator);
        }

        /// <summary>
        /// The load status is disposed without being inspected.
        /// </summary>
        public NXObject OpenComponent(string componentFilePath)
        {
            var componentPart = nxsession.Parts.Open(componentFilePath, out var partLoadStatus);
            partLoadStatus.Dispose();

            return componentPart;
        }


        /// <summary>
        /// Handles three cases. If a same-named child already exists in assemblyPart but its file
        /// is not open, that component is opened and returned instead of adding a duplicate. If the
        /// file is already open, the loaded part is looked up by name. Otherwise the part is opened
        /// from disk. The existing-child check uses assemblyPart, but the component is added to the
        /// session's work part.
        /// </summary>
        internal static NXObject AddComponent(Part assemblyPart, string componentFilePath, CoordinateSystem coordinateSystem)
        {
            var session = NXOpen.Session.GetSession();

            var componentName = Path.GetFileNameWithoutExtension(componentFilePath);

            var wasLoadedIntoComponent = assemblyPart.ComponentAssembly.RootComponent.GetChildren().FirstOrDefault(x => x.DisplayName.Equals(componentName, StringComparison.OrdinalIgnoreCase));

            var openStatus = session.Parts.GetPartLoadStateOfFileName(componentFilePath);
            var workPart = session.Parts.Work;
            if (wasLoadedIntoComponent != null && openStatus == PartLoadState.PartNotOpen)
            {
                ComponentAssembly.OpenComponentStatus[] openCompStatusArray;
                workPart.ComponentAssembly.OpenComponents(ComponentAssembly.OpenOption.OpenComponentAndParts, new[] { wasLoadedIntoComponent }, out openCompStatusArray);
                return wasLoadedIntoComponent;
            }

            Part componentPart;
            if (openStatus != PartLoadState.PartNotOpen)
            {
                // Looks the loaded part up by the file name without extension.
                componentPart = session.Parts.FindObject(componentName) as Part;
            }
            else
            {
                componentPart = session.Parts.Open(componentFilePath, out var partLoadStatus);
                partLoadStatus.Dispose();
            }

            return MixedMode.Execute(() => AddComponent(workPart, componentPart, componentName, coordinateSystem), false);
        }

        /// <summary>
        /// Adds one instance of componentPart to workPart. It uses the reference set named after
        /// the component and places it at the origin and orientation of the given coordinate
        /// system.
        /// </summary>
        private static NXObject AddComponent(Part workPart, Part componentPart, string componentName, CoordinateSystem coordinateSystem)
        {
            AddComponentBuilder builder = workPart.AssemblyManager.CreateAddComponentBuilder();
            builder.SetComponentAnchor(null);
            //component is created in initial location based of coordinate system of the mcad model.
            builder.SetInitialLocationType(AddComponentBuilder.LocationType.SelectCoordinateSystem);
            builder.SetCount(1);
            builder.SetScatterOption(true);
            builder.ReferenceSet = componentName;
            builder.Layer = -1;

            builder.SetPartsToAdd(new BasePart[] { componentPart });
            builder.ComponentName = componentName;

            builder.SetInitialLocationAndOrientation(coordinateSystem.Origin, coordinateSystem.Orientation.Element);

            var result = builder.Commit();
            builder.Destroy();
            return result;
        }

        /// <summary>
        /// Clears the positioner's constraint network and adds one Fix constraint that references
        /// the component. The Begin/End calls bracket the constraint creation, and constraint
        /// display is turned off afterwards.
        /// </summary>
        public void AddFixConstraint(Component component, Part assemblyPart)
        {
            var positioner = assemblyPart.ComponentAssembly.Positioner;
            positioner.ClearNetwork();
            positioner.BeginAssemblyConstraints();
            // Create constraint
            var constraint = positioner.CreateConstraint(true) as ComponentConstraint;
            constraint.ConstraintType = Constraint.Type.Fix;
            constraint.CreateConstraintReference(component, component, false, false, false);
            positioner.EndAssemblyConstraints();
            positioner.DisplayConstraints = false;
        }

        /// <summary>
        /// Deletes only the first Fix constraint on the component and does nothing when there is
        /// none. assemblyPart is not used.
        /// </summary>
        public void DeleteFixConstraint(Component component, Part assemblyPart)
        {
            var constraint = component.GetConstraints().FirstOrDefault(c => c.ConstraintType == Constraint.Type.Fix);
            if (constraint == null)
            {
                return;
            }

            // Despite its name, this variable holds the NX Session.
            var ufsession = nxsession;
            var taggedObjectArray = new TaggedObject[1];
            taggedObjectArray[0] = constraint;
            // The deletion is only queued here; DoUpdate against the newest visible undo mark
            // applies it.
            ufsession.UpdateManager.AddObjectsToDeleteList(taggedObjectArray);

            Session.UndoMarkId undoMark = ufsession.NewestVisibleUndoMark;
            ufsession.UpdateManager.DoUpdate(undoMark);
        }

        /// <summary>
        /// Returns true when the named component becomes the work component, or when that fails and
        /// the fallback part is made the work part instead. Returns false when no component
        /// matches, or when it fails and there is no fallback.
        /// </summary>
        public bool SetWorkComponent(NXObject assemblyPart, string componentDisplayName, BasePart part = null)
        {
            var component = GetComponent(assemblyPart, componentDisplayName) as Component;
            if (component == null)
            {
                return false;
            }
            try
            {
                nxsession.Parts.SetWorkComponent(component, out var partLoadStatus);
                partLoadStatus.Dispose();
            }
            catch (Exception ex)
            {
                ErrorHandlingService.Logger.Error(ex, "Failed to set work component due to " + ex.Message);

                if (part != null)
                {
                    nxsession.Parts.SetWork(part);
                    return true;
                }

                return false;
            }
            return true;
        }

        public void ResetWorkComponent()
        {
            // Passing null clears the work component set by CreateNewComponent or
            // SetWorkComponent.
            nxsession.Parts.SetWorkComponent(null, out var partLoadStatus);
            partLoadStatus.Dispose();
        }

        /// <summary>
        /// Cleans the name, then appends suffixes until no live or serialized component has that
        /// name, compared case-insensitively. Suffixes accumulate: if "R" and "R_1" are taken, the
        /// next try is "R_1_2". Each check enumerates GetAllComponents again.
        /// </summary>
        public string GetVerifiedComponentName(Part assemblyPart, Component boardComponent, SerializedNxComponentStorage storage, string componentName)
        {
            var result = componentName.ReplaceWrongSymbolsInName();

            int i = 0;
            while (!CheckComponentName(assemblyPart, boardComponent, storage, result))
            {
                i++;
                result = result + "_" + i;
            }

            return result;
        }

        /// <summary>
        /// Unlike GetVerifiedComponentName, each suffix replaces the previous one, giving "C",
        /// "C_1", "C_2" and so on. Contains uses the default comparer, so matching is
        /// case-sensitive.
        /// </summary>
        public string GetUniqueComponentDesignator(IEnumerable<string> allComponentsName, string componentName)
        {
            var counter = 1;
            var result = componentName;

            while (allComponentsName.Contains(result))
            {
                result = string.Format("{0}_{1}", componentName, counter);

                counter++;
            }

            return result;
        }

        /// <summary>
        /// True when no live or serialized component has this name, ignoring case under the current
        /// culture.
        /// </summary>
        private bool CheckComponentName(Part assemblyPart, Component boardComponent, SerializedNxComponentStorage storage, string name)
        {
            var allComponents = GetAllComponents(assemblyPart, boardComponent, storage);

            foreach (var component in allComponents)
            {
                if (component.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds a file name that does not exist yet by appending a counter before the extension;
        /// if dir/Part.prt exists, the result is dir/Part_1.prt. The paths from Directory.GetFiles
        /// are compared as exact strings against the combined path.
        /// </summary>
        private string GetUniqueFileName(string fileName)
        {
            var dir = Path.GetDirectoryName(fileName);
            var name = Path.GetFileNameWithoutExtension(fileName);
            var ext = Path.GetExtension(fileName);

            var filesInDir = new HashSet<string>(Directory.GetFiles(dir));
            var counter = 1;
            while (filesInDir.Contains(fileName))
            {
                var newName = string.Format("{0}_{1}{2}", name, counter, ext);
                counter++;
                fileName = Path.Combine(dir, newName);
            }

            return fileName;
        }
    }
}
