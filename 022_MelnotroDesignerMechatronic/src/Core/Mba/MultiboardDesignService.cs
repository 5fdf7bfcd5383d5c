/*
 * Connects a host assembly document with a multiboard design model. GetDesignData reads the active
 * root assembly into design data made of connected PCB parts and exported enclosure bodies.
 * ApplyChanges writes a change set back: it imports added part models, runs the constructor, sets
 * properties and saves. Both entry points first resolve RootAssemblyDoc through
 * GetAssemblyDocument and then DirectoryStructure through GetDirectoryStructure, and the private
 * export helpers read those properties, so the helpers only work after an entry point has set
 * them. Host-specific work is left to subclasses through the abstract members. Enclosure export
 * reuses a STEP file when its hash is already in the directory structure, and otherwise writes a
 * new one with a checksum file next to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Globalization;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.Properties;
using LinearAlgebra.Matricies;

namespace Melnotro.Designer.Mechatronic.Core.Mba
{
    /// <summary>
    /// AssemblyDocType is constrained to a class so that a null document can signal an unusable
    /// assembly. PartDocumentType and ComponentType are whatever document and component types the
    /// subclass's host exposes.
    /// </summary>
    public abstract class MultiboardDesignService<AssemblyDocType, PartDocumentType, ComponentType> : IMultiboardDesignService, IApplicationSpecific
        where AssemblyDocType : class
    {
        [Import]
        protected IRepositoryService RepositoryService { get; set; }

        [Import]
        protected IServerConnectionService ServerConnectionService { get; set; }

        [Import]
        protected IDocumentService DocumentService { get; set; }

        [Import]
        protected IErrorHandlingService ErrorHandlingService { get; set; }

        [Import]
        protected IHashingService HashingService { get; set; }

        /// <summary>
        /// Set at the start of each entry point. It is null when the active assembly is unsaved or
        /// belongs to another project.
        /// </summary>
        protected AssemblyDocType RootAssemblyDoc { get; set; }
        /// <summary>
        /// Read by ExportPart and ExportMbaPart to find cached STEP files and to choose where new
        /// exports go.
        /// </summary>
        protected ProjectDirectoryStructure DirectoryStructure { get; set; }

        /// <summary>
        /// Does nothing at all when GetAssemblyDocument rejects the active assembly. Otherwise it
        /// imports, constructs, may set properties, and always saves.
        /// </summary>
        public virtual void ApplyChanges(ProjectData project, IMbaDesignData currentDesign, IMbaDesignData newDesign, IList<DesignChangeItemsViewModel> changes,
            Dictionary<string, string> definedMbaPcbPaths, Dictionary<string, string> definedPcbVariants, UiProgressData progressData = null)
        {
            RootAssemblyDoc = GetAssemblyDocument(project);
            if (RootAssemblyDoc == null)
            {
                return;
            }

            DirectoryStructure = GetDirectoryStructure();

            // Notifications are suspended for both the import and the construction. The finally
            // block turns them back on even if either step throws.
            DocumentService.ActiveDocNotificationSuspended = true;
            try
            {
                // Only the model data of added part bodies goes to the importer (the constructor
                // places them from the converted files), and this happens before it applies the
                // full change list.
                GetImporter().Import(
                    changes.SelectMany(c => c.Changes)
                    .Where(item => item.ChangeType == DataChangeType.Add)
                    .Select(item => item.MbaObject)
                    .OfType<IMbaPartBody>()
                    .Select(body => body.ModelData),
                progressData);

                // Every change item from every view model is passed here, not only the added
                // bodies the importer saw.
                GetConstructor().ApplyChanges(changes.SelectMany(c => c.Changes), definedMbaPcbPaths, definedPcbVariants, progressData);

            }
            finally { DocumentService.ActiveDocNotificationSuspended = false; }

            //Set properties
            if (changes.Any(c => c.Changes.Any(ci => ci.ObjectType == DataChangeObjectType.Body && ci.ChangeType == DataChangeType.Moved)))
            {
                // Design properties are written only when at least one body move is in the change
                // set. The direct cast throws InvalidCastException if newDesign does not implement
                // IWithProperties.
                foreach (var property in ((IWithProperties)newDesign).Properties)
                {
                    SetParameter(RootAssemblyDoc, property.Item1, property.Item2);
                }
            }

            // Saving happens whether or not any properties were written.
            SaveDoc(RootAssemblyDoc);
        }

        protected abstract Tuple<string, string>[] GetAssemblyProperties();
        protected abstract void SetParameter(AssemblyDocType doc, string parameterName, string value);
        protected abstract void SaveDoc(AssemblyDocType doc);

        /// <summary>
        /// Collects the model data of every part-body child, checks the server connection, and
        /// pushes the whole list in one call.
        /// </summary>
        public void Upload3DModels(ProjectData project, IMbaDesignData designData)
        {
            IEnumerable<Board3dBodyModelData> modelData = Get3DModelsToUpload(designData);
            ServerConnectionData connData = ServerConnectionService.CheckConnectionStatus(true);
            RepositoryService.Push3dBodyModels(connData, modelData.ToList());
        }

        /// <summary>
        /// When the assembly is rejected, the returned data carries only the project ID and folder,
        /// with no children or properties.
        /// </summary>
        public IMbaDesignData GetDesignData(ProjectData project, List<ProjectData> childPcbProjects, UiProgressData progressData = null)
        {
            RootAssemblyDoc = GetAssemblyDocument(project);
            if (RootAssemblyDoc == null)
            {
                return new MbaDesignData
                {
                    ProjectId = project.ID,
                    ProjectFolder = project.LocalFolder
                };
            }

            DirectoryStructure = GetDirectoryStructure();

            // A call without progress data is treated as a push, and only then do skipped PCBs
            // produce warnings.
            bool byPush = progressData == null;

            var connectedChildren = GetPcbs(childPcbProjects, byPush);

            // Enclosure components are saved before GetEnclosures reads
            // DocumentService.EnclosureModels.
            DocumentService.SaveEnclouseComponents();

            // Children hold the PCB parts first, then the enclosure bodies.
            connectedChildren.AddRange(GetEnclosures());

            return new MbaDesignData
            {
                ProjectId = project.ID,
                ProjectFolder = project.LocalFolder,
                Children = connectedChildren,
                Properties = GetAssemblyProperties()
            };
        }

        protected abstract string GetDocPath(PartDocumentType doc);

        /// <summary>
        /// Walks the available projects that are neither multiboard nor "HarnessDesign". A project
        /// is included only when its ID matches a child project ID, ignoring case. For example,
        /// with available projects A and B and children [a], only A becomes a part, and B gets an
        /// info warning if byPush is true.
        /// </summary>
        private List<IMbaObject> GetPcbs(List<ProjectData> childPcbProjects, bool byPush)
        {
            List<IMbaObject> list = new List<IMbaObject>();

            foreach (DocumentProjectData docProject in DocumentService
                .GetAvailableProjects(false).Where(p => p.IsMultiboard == false && p.Type.Equals("HarnessDesign") == false))
            {
                if (childPcbProjects.All(p => !p.ID.Equals(docProject.ID, StringComparison.InvariantCultureIgnoreCase)))
                {
                    if (byPush)
                    {
                        ErrorHandlingService.LogWarning(string.Format(LocalizedStrings.Pcb0NotSent, docProject.Name), LogEntry.LogType.Info);
                    }
                }
                else
                {
                    list.Add(GetPcbPart(docProject));
                }
            }
            return list;
        }

        protected abstract MbaPartPcb GetPcbPart(DocumentProjectData project);

        /// <summary>
        /// Unresolvable components are logged and skipped. Components without a document are
        /// skipped silently. Failed exports are logged. Every other enclosure becomes an
        /// MbaPartBody carrying its transform, instance and constraint flag.
        /// </summary>
        private List<IMbaObject> GetEnclosures()
        {
            List<IMbaObject> list = new List<IMbaObject>();

            foreach (Contracts.Design.Board.EnclosureBody enclosureModel in DocumentService.EnclosureModels)
            {   
                // The type test yields default(ComponentType) when the enclosure's component is
                // some other type, so it falls into the warning branch below.
                ComponentType component = enclosureModel.Component is ComponentType ? (ComponentType)enclosureModel.Component : default(ComponentType);

                if (component == null)
                {
                    ErrorHandlingService.LogWarning(string.Format(LocalizedStrings.Mechanical_entity_cant_be_resolved_0, enclosureModel.Name), LogEntry.LogType.Info);
                    continue;
                }
                
                PartDocumentType doc = GetDocFrom(component);
                
                if (doc == null)
                {
                    continue;
                }

                Board3dBodyModelData itemModel = GetModelData(doc, enclosureModel);
                // Multiboard documents try to reuse a STEP file through their stored hash first.
                // Other documents go straight to the time-and-name hash in ExportPart.
                bool exportSuccessful = IsMultiboard(doc) ? ExportMbaPart(doc, itemModel) : ExportPart(doc, itemModel);
                if (exportSuccessful)
                {
                    // The extension comes from whichever file was chosen, so a cached ".step" file
                    // gives ".step".
                    itemModel.ModelFileExtension = Path.GetExtension(itemModel.ModelFilePath);
                    list.Add(new MbaPartBody
                    {
                        Name = enclosureModel.Name,
                        Designator = enclosureModel.GetDesignator(),
                        ModelData = itemModel,
                        Transform = GetPosition(component),
                        Instance = component,
                        HasConstraints = HasConstraint(component)
                    });
                }
                else
                {
                    ErrorHandlingService.LogWarning("Model " + enclosureModel.Name + " could not be send to ECAD.", LogEntry.LogType.Info);
                }
            }
            return list;
        }

        /// <summary>
        /// The display name falls back to the enclosure name when the document parameter is null or
        /// empty, and is then stripped of illegal characters. The server ID may be empty here, and
        /// ExportMbaPart rejects that case.
        /// </summary>
        private Board3dBodyModelData GetModelData(PartDocumentType doc, EnclosureBody enclosureModel)
        {
            string displayName = GetDisplayNameParameter(doc);
            if (string.IsNullOrEmpty(displayName))
            {
                displayName = enclosureModel.Name;
            }

            return new Board3dBodyModelData()
            {
                ModelDisplayName = FileUtils.RemoveIllegalCharactersInModelName(displayName),
                ModelIdOnServer = GetIdOnServerParameter(doc)
            };
        }

        protected abstract bool IsMultiboard(PartDocumentType doc);
        protected abstract DoubleMatrix GetPosition(ComponentType component);
        protected abstract PartDocumentType GetDocFrom(ComponentType component);

        

        /// <summary>
        /// Fails when the model has no server ID. It looks up a STEP file by the hash stored in the
        /// document. If none is found, it falls back to ExportPart, which computes a different
        /// hash. On a hit, the part name is taken from the found file's name.
        /// </summary>
        private bool ExportMbaPart(PartDocumentType part, Board3dBodyModelData modelData)
        {
            if (string.IsNullOrEmpty(modelData.ModelIdOnServer))
            {
                return false;
            }

            string hashString = GetFileHashParameter(part);
            var stpFilePath = DirectoryStructure.GetStpFileByHash(hashString);
            if (string.IsNullOrEmpty(stpFilePath))
            {
                return ExportPart(part, modelData);
            }

            modelData.ModelFileHash = hashString;
            modelData.ModelFilePath = stpFilePath;
            modelData.ModelPartName = Path.GetFileNameWithoutExtension(stpFilePath);
            return true;
        }

        protected abstract string GetDisplayNameParameter(PartDocumentType doc);

        /// <summary>
        /// Reuses a cached STEP file whose checksum matches, or else exports a new one. A failed
        /// export returns false and leaves modelData unchanged. For example, display name "Lid"
        /// gives "Lid.stp" in ExportDirectory, with "Lid.checksum" holding the hash.
        /// </summary>
        private bool ExportPart(PartDocumentType part, Board3dBodyModelData modelData)
        {
            var stringToCalculate = GetStringToHash(part);
            var hash = HashingService.CalculateStringHash(stringToCalculate);
            var filePath = DirectoryStructure.GetStpFileByHash(hash);

            if (string.IsNullOrEmpty(filePath))
            {
                // Export part again
                filePath = Path.Combine(DirectoryStructure.ExportDirectory, modelData.ModelDisplayName + ".stp");
                if (SaveStep(part, filePath))
                {
                    DirectoryStructure.CreateChecksumFile(filePath, hash);
                }
                else
                {
                    return false;
                }
            }

            modelData.ModelFileHash = hash;
            modelData.ModelFilePath = filePath;
            
            // The part name is the display name even when a cached file with another name was
            // reused.
            modelData.ModelPartName = modelData.ModelDisplayName;
            return true;
        }

        /// <summary>
        /// Combines the document's UTC last-write time, formatted with the invariant culture, with
        /// its file name. Saving the document again or renaming it changes the hash, and the hash
        /// does not depend on the file's contents.
        /// </summary>
        protected virtual string GetStringToHash(PartDocumentType part)
        {
            var docPath = GetDocPath(part);
            return File.GetLastWriteTimeUtc(docPath).ToString(CultureInfo.InvariantCulture) + Path.GetFileName(docPath);
        }

        /// <summary>
        /// Deleting first means that if SaveAsStep fails, no older file remains at that path.
        /// </summary>
        protected bool SaveStep(PartDocumentType part, string stepFilePath)
        {
            // Export part again
            if (File.Exists(stepFilePath))
            {
                File.Delete(stepFilePath);
            }

            return SaveAsStep(part, stepFilePath);
        }

        protected abstract string GetFileHashParameter(PartDocumentType doc);
        protected abstract string GetIdOnServerParameter(PartDocumentType doc);

        protected abstract bool SaveAsStep(PartDocumentType doc, string stepFilePath);

        /// <summary>
        /// Always returns an empty list, so no child projects are uploaded from this service.
        /// </summary>
        public IEnumerable<ProjectData> GetChildProjectsToUpload(IMbaDesignData designData)
        {
            return new List<ProjectData>();
        }

        /// <summary>
        /// The result is lazy, so the filtering runs when Push3dBodyModels' list is built in
        /// Upload3DModels.
        /// </summary>
        private IEnumerable<Board3dBodyModelData> Get3DModelsToUpload(IMbaDesignData designData)
        {
            return designData.Children.Where(c => c.ObjectKind == MbaObjectKind.PartBody).Select(b => (b as IMbaPartBody).ModelData);
        }

        /// <summary>
        /// Only the Melnotro host is supported.
        /// </summary>
        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return applicationId == HostingApplicationType.Melnotro;
        }

        /// <summary>
        /// Always reports the design as valid and adds nothing to warnings.
        /// </summary>
        public bool IsDesignValid(IMbaDesignData design, List<string> warnings)
        {
            return true;
        }

        protected abstract bool HasConstraint(ComponentType component);
        protected abstract void SetProjectPropertiesOf(AssemblyDocType doc, ProjectData project);
        protected abstract string GetProjectIdFrom(AssemblyDocType doc);
        protected abstract string GetDocName(AssemblyDocType doc);
        protected abstract bool IsDocSaved(AssemblyDocType doc);
        protected abstract AssemblyDocType GetActiveDocument();
        protected abstract ModelImporter GetImporter();
        protected abstract MultiBoardConstructor<AssemblyDocType, ComponentType> GetConstructor();
        protected abstract ProjectDirectoryStructure GetDirectoryStructure();
        
        /// <summary>
        /// Checks are ordered: unsaved documents are rejected first, then documents owned by a
        /// different project ID (case-sensitive comparison). An unowned document is then claimed by
        /// writing this project's properties into it. Both rejections log an error and return null.
        /// </summary>
        private AssemblyDocType GetAssemblyDocument(ProjectData project)
        {
            AssemblyDocType assemblyDoc = GetActiveDocument();

            if(!IsDocSaved(assemblyDoc))
            {
                ErrorHandlingService.LogError(LocalizedStrings.ErrorSaveRootAssembly);
                return default(AssemblyDocType);
            }

            // Check if owned by other projectId
            string existingProjId = GetProjectIdFrom(assemblyDoc);

            if (!string.IsNullOrEmpty(existingProjId) && !existingProjId.Equals(project.ID))
            {
                var assemblyName = GetDocName(assemblyDoc);
                ErrorHandlingService.LogError("Cannot apply multiboard changes to assembly '" + assemblyName + "' because it is linked to another project.");
                return default(AssemblyDocType);
            }
            
            if (string.IsNullOrEmpty(existingProjId))
            {
                SetProjectPropertiesOf(assemblyDoc, project);
            }

            return assemblyDoc;
        }
    }
}
