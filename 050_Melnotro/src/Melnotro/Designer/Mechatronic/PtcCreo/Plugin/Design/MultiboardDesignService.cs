/*
 * Exchanges multiboard design data between the open Creo project assembly and the MBA design
 * model. GetDesignData walks the open child PCB projects and the enclosure bodies. It exports body
 * geometry to STEP files in the downloaded-models folder and packs everything, with converted
 * transforms, into an MbaDesignData. ApplyChanges goes the other way: it checks or stamps the
 * assembly's project properties, downloads and imports replaced body models, then hands the
 * flattened change items to CreoFromMbaImporter and saves. ApplyChanges also swaps the
 * serverConnectionService field for the ECAD-specific service, and later calls on this instance
 * keep using that one.
 */
#nullable enable

using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Design;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core.Mba;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Common;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Settings;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using CreoApp.CreoHost;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Multiboard;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Interfaces;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
	/// <summary>
	/// Exported through MEF; the [Import] fields are only filled by composition, so an instance
	/// built with new has them all null.
	/// </summary>
	[Export(typeof(IMultiboardDesignService))]
	public class MultiboardDesignService : IMultiboardDesignService, IApplicationSpecific
	{
		/// <summary>
		/// Not readonly: ApplyChanges overwrites this field with the ECAD-specific connection
		/// service, and the replacement stays for every later call on this instance.
		/// </summary>
		[Import]
		IServerConnectionService serverConnectionService;
		[Import]
		IRepositoryService repositoryService;
		[Import]
		ICreoHostingService creoHost;
		[Import]
		IApplicationSpecificServiceFactory applicationSpecificServiceFactory;
		[Import]
		IErrorHandlingService errorHandlingService;
		[Import]
		Melnotro.Designer.Mechatronic.Core.Interfaces.IUserActionsService userActionsService;
		[Import]
		IDocumentService documentService;
		[Import]
		CreoSettingsService settingsService;
		[Import]
		IServerSettingsService serverSettingsService;
		[Import]
		PartsLibrary partsLibrary;
		[Import]
		IHostingEnvironmentService hostingEnvironmentService;

		/// <summary>
		/// Finds an already exported STEP file for a body by name and content hash. Files named
		/// "&lt;cleaned display name&gt;_*" with .step or .stp qualify, and .step candidates are
		/// tried first. A file matches only when a sibling .checksum file with the same base name
		/// holds the hash. For example, "Bracket_2.step" is returned when "Bracket_2.checksum"
		/// contains modelFileHash. Returns null when nothing matches.
		/// </summary>
		private static string? GetExistingStepFile(string folderPath, string modelDisplayName, string modelFileHash)
		{
			string trimmedFilename = FileUtils.RemoveIllegalPathChars(modelDisplayName);
			// With display name "Bracket" the pattern becomes "Bracket_*", and each extension is
			// appended separately below.
			string searchPattern = string.Format("{0}{1}*", trimmedFilename, '_');
			List<string> stepFiles = Directory.EnumerateFiles(folderPath, searchPattern + ".step").ToList();
			List<string> stpFiles = Directory.EnumerateFiles(folderPath, searchPattern + ".stp").ToList();
			stepFiles.AddRange(stpFiles);

			foreach (string stepFile in stepFiles)
			{
				string filenameWithoutExtension = Path.GetFileNameWithoutExtension(stepFile);
				string checksumPath = Path.Combine(folderPath, filenameWithoutExtension + ".checksum");

				if (File.Exists(checksumPath))
				{
					// The whole file text is compared with ==, so it must contain exactly the
					// hash, with no extra whitespace or line break.
					string storedHash = File.ReadAllText(checksumPath);
					if (storedHash == modelFileHash)
						return stepFile;
				}
			}

			return null;
		}

		/// <summary>
		/// Starts from creoHost.ActiveProjectAssembly and reads its project and multiboard-project
		/// GUID properties into the out values. If that assembly carries a non-empty project GUID
		/// that differs from project.ID, it falls back to the active document viewed as an assembly
		/// and rereads both GUIDs from it. The fallback's GUIDs are not compared again here, so
		/// callers must check them. Returns null, with both outs null, when no assembly is found.
		/// </summary>
		private ProAssembly? GetActiveProjectAssembly(ProjectData project, out string? projectGuid, out string? projectMbGuid)
		{
			projectGuid = null;
			projectMbGuid = null;
			ProAssembly? projectAssembly = creoHost.ActiveProjectAssembly;
			if (projectAssembly == null)
			{
				return null;
			}

			projectGuid = DocumentProperties.GetModelStringProperty(projectAssembly, "MelnotroMCAD_ProjectGuid");
			projectMbGuid = DocumentProperties.GetModelStringProperty(projectAssembly, "MelnotroMCAD_MbProjectGuid");
			//Project GUID of open assembly != MB project GUID
			if (!string.IsNullOrEmpty(projectGuid) && projectGuid != project.ID)
			{
				projectAssembly = creoHost.ActiveDoc?.AsAssembly();
				if (projectAssembly == null)
				{
					return null;
				}

				projectGuid = DocumentProperties.GetModelStringProperty(projectAssembly, "MelnotroMCAD_ProjectGuid");
				projectMbGuid = DocumentProperties.GetModelStringProperty(projectAssembly, "MelnotroMCAD_MbProjectGuid");
			}

			return projectAssembly;
		}

		public void ApplyChanges(ProjectData project, IMbaDesignData currentData, IMbaDesignData newDesignData, IList<DesignChangeItemsViewModel> changes, Dictionary<string, string> definedMbaPcbModelNames, Dictionary<string, string> definedPcbVariants, UiProgressData? progressData = null)
		{
			using (new ScopesLogger(errorHandlingService, false))
			{
				// The foreground window is captured before any Creo work so focus can be handed
				// back to it after a PCB import.
				var hwnd = MechatronicAddin.GetForegroundWindow();
				var modelDoc = GetActiveProjectAssembly(project, out var projectGuid, out var projectMbGuid);
				if (modelDoc == null)
				{
					return;
				}

				// Remembered so the assembly shown in this window can be made active again if the
				// importer switches to a new PCB.
				var modelWindow = ProWindow.CurrentGet();

				if (string.IsNullOrEmpty(projectGuid) && string.IsNullOrEmpty(projectMbGuid))
				{
					//Document has no props => set project and mb project prop. 
					DocumentProperties.SetModelStringProperty(modelDoc, "MelnotroMCAD_ProjectGuid", project.ID);
					DocumentProperties.SetModelStringProperty(modelDoc, "MelnotroMCAD_MbProjectGuid", project.ID);
					DocumentProperties.SetModelStringProperty(modelDoc, "MelnotroMCAD_ProjectName", project.Name);
					DocumentProperties.SetModelStringProperty(modelDoc, "MelnotroMCAD_ProjectType", "SYSTEMDESIGN");
				}
				else if (project.ID != projectGuid || project.ID != projectMbGuid)
				{
					//Document has props of another project => nothing to do
					errorHandlingService.LogError($"Cannot apply multiboard changes to assembly '{modelDoc.DisplayName}' because it is linked to another project.");
					// Reached when either stored GUID differs from project.ID. For example,
					// ProjectGuid equals the ID but MbProjectGuid is empty: "" != ID, so the apply
					// is refused and nothing is changed.
					return;
				}

				// A null connection or empty repository id ends the apply before any model is
				// downloaded or touched.
				var repositoryId = serverConnectionService.CheckConnectionStatus(true)?.GetRepositoryId();
				if (string.IsNullOrEmpty(repositoryId))
				{
					return;
				}

				var downloadedModelsFolderPath = partsLibrary.GetDownloadedModelsFolder(repositoryId);

				// Must run before ImportMissing3dBodyModels, which skips any replaced body whose
				// ModelFilePath file is not on disk.
				Update3dModels(project, currentData, downloadedModelsFolderPath!, changes);

				var workingFolderPath = ProFileManagement.CurrentWorkingFolder;

				// Imported wrapper models are placed in Creo's current working folder, the same
				// folder later given to the importer.
				ImportMissing3dBodyModels(workingFolderPath, changes);

				// From here on this instance uses the ECAD connection. The check without the true
				// argument gives up silently when it returns null.
				serverConnectionService = applicationSpecificServiceFactory.GetService<IServerConnectionService>(HostingApplicationType.Ecad);
				if (serverConnectionService.CheckConnectionStatus() == null)
				{
					return;
				}

				var projectService = applicationSpecificServiceFactory.GetService<IProjectService>(HostingApplicationType.Ecad);

				// Active-document notifications stay off for the whole import and save, and the
				// finally block turns them back on even when the importer throws.
				documentService.ActiveDocNotificationSuspended = true;
				try
				{
					// Assembly properties are rewritten only when at least one change item marks a
					// multiboard property as modified. Then every property of newDesignData is
					// written, not just the changed ones.
					var MBProperties = changes.Any(c => c.Changes.Any(ci => ci.ObjectType == DataChangeObjectType.MultiboardProperty && ci.ChangeType == DataChangeType.Modified));

					if (MBProperties)
					{
						foreach (var prop in newDesignData.Properties)
						{
							string propName = ChangeDetectionHelper.CorrectNameForCreo(prop.Item1).ToUpper();
							// Names are corrected for Creo and upper-cased. Values are cut to at
							// most 80 characters, so a 100-character value keeps its first 80 and
							// shorter values are unchanged.
							DocumentProperties.SetModelStringProperty(modelDoc, propName, prop.Item2.Substring(0, Math.Min(prop.Item2.Length, 80)));
						}
					}

					// Built from currentData, with null name and variant maps replaced by empty
					// dictionaries. It receives all change items of all view models flattened into
					// one sequence.
					var impoprter = new CreoFromMbaImporter(currentData, creoHost,
						userActionsService,
						documentService, errorHandlingService, projectService, serverConnectionService, hostingEnvironmentService, workingFolderPath,
						definedMbaPcbModelNames ?? new Dictionary<string, string>(), definedPcbVariants ?? new Dictionary<string, string>());
					impoprter.ApplyChanges(changes.SelectMany(c => c.Changes), progressData);
					// The project assembly is saved once, after every change has been applied.
					modelDoc.Save();

					if (impoprter.NewPCBImported)
					{
						// workaround for pcb library import - it always became active.
						var modelWindowNew = modelWindow.GetModel().AsAssembly();
						// The model from the window captured before the import becomes the active
						// assembly again. One DoEventsInCycle pass runs before the saved
						// foreground window and the panel are brought back.
						creoHost.SetActiveAssembly(modelWindowNew);
						MechatronicAddin.DoEventsInCycle(1);
						MechatronicAddin.ActivateCreoWindowAndBringCoDesignerPanelToFront(hwnd);
					}
				}
				finally
				{
					documentService.ActiveDocNotificationSuspended = false;
				}
			}
		}

		/// <summary>
		/// A deferred query: children of kind Part are filtered and cast to part bodies only when
		/// the caller enumerates the result.
		/// </summary>
		public IEnumerable<Board3dBodyModelData> Get3DModelsToUpload(IMbaDesignData designData)
		{
			return designData.Children.Where(c => c.ObjectKind == MbaObjectKind.Part)
				.Select(b => (b as IMbaPartBody).ModelData);
		}

		public void Upload3DModels(ProjectData project, IMbaDesignData designData)
		{
			using (new ScopesLogger(errorHandlingService, false))
			{
				var modelsToUpload = Get3DModelsToUpload(designData);
				var connectionInfo = serverConnectionService.CheckConnectionStatus(true);
				// Every part body's model data in the design is pushed through the connection
				// obtained with CheckConnectionStatus(true).
				repositoryService.Push3dBodyModels(connectionInfo, modelsToUpload.ToList());
			}
		}

		/// <summary>
		/// Collects model data only from change items of type Replaced on Part objects whose
		/// MbaObject is a part body. The same folder path is passed as both folder arguments of the
		/// download call.
		/// </summary>
		private void Update3dModels(ProjectData project, IMbaDesignData currentData, string downloadedModelsFolderPath, IList<DesignChangeItemsViewModel> changes)
		{
			using (new ScopesLogger(errorHandlingService, false))
			{
				/*
				 * Should we update (download from server) 3D body model files on client side.
				 * It usefull for components where 3D body was changed.
				 * Model files download only for 3D bodies in design and model repository files don't exists on client side.
				 */
				var modelsToDownload = changes.SelectMany(model => model.Changes)
					.Where(item => item.ChangeType == DataChangeType.Replaced &&
						item.ObjectType == DataChangeObjectType.Part)
					.Select(item => item.MbaObject)
					.OfType<IMbaPartBody>()
					.Select(body => body.ModelData);

				var connectionInfo = serverConnectionService.CheckConnectionStatus(true);
				repositoryService.DownloadMissing3dBodyModels(connectionInfo, modelsToDownload.ToList(), downloadedModelsFolderPath, downloadedModelsFolderPath);
			}
		}

		/// <summary>
		/// Rebuilds the Creo wrapper model for each replaced body. Bodies are grouped by display
		/// name and only the first of each group is used, so three replaced bodies named "Bracket"
		/// give one import. A failure in one group is logged and the loop moves on to the next.
		/// </summary>
		private void ImportMissing3dBodyModels(string partsFolderPath, IList<DesignChangeItemsViewModel> changes)
		{
			using (var logger = new ScopesLogger(MechatronicAddin.ErrorHandlingService, false))
			{
				/*
				 * Import (assemble wrapper file for STEP model and configure parameters) on local system 3D body model files for components.
				 * This step is required since automatic compoent generation cannot configure all required parameters.
				 */
				var modelsToImport = changes.SelectMany(model => model.Changes)
					.Where(item => item.ChangeType == DataChangeType.Replaced &&
						item.ObjectType == DataChangeObjectType.Part)
					.Select(item => item.MbaObject)
					.OfType<IMbaPartBody>()
					.Select(body => body.ModelData)
					.GroupBy(data => data.ModelDisplayName)
					.ToList();

				foreach (var modelData in modelsToImport)
				{
					var firstModel = modelData.First();
					string sourceDocName = Naming.CorrectName(firstModel.ModelDisplayName);

					try
					{
						var partPath = Path.Combine(partsFolderPath, sourceDocName);
						// The existing model is looked up in the working folder first as a part,
						// then as an assembly.
						var comp = ProModel.RetrieveByName(partPath, ProModel.MdlType.PRO_PART);
						if (comp == null)
						{    //Any type of model.
							comp = ProModel.RetrieveByName(partPath, ProModel.MdlType.PRO_ASSEMBLY);
						}

						if (comp != null)
						{
							var md5 = DocumentProperties.GetModelStringProperty(comp, "MelnotroMCAD_HashData");
							// A model whose stored hash equals the incoming hash is left alone.
							// Any other existing model is disposed and imported again.
							if (!string.IsNullOrEmpty(md5) && string.Equals(md5, firstModel.ModelFileHash))
							{
								logger.Debug("Model up to date: " + partPath);
								continue;
							}

							comp.Dispose();
						}

						logger.Debug("Importing " + firstModel.ModelFilePath);
						if (!File.Exists(firstModel.ModelFilePath))
						{
							MechatronicAddin.ErrorHandlingService.Logger.Error("Failed to import, no model downloaded: " + firstModel.ModelDisplayName);
							continue;
						}

						// The wrapper data always uses ".step" as the extension, whatever
						// extension the downloaded file has.
						var fileData = new Board3dBodyModelData()
						{
							ModelFilePath = firstModel.ModelFilePath,
							ModelDisplayName = firstModel.ModelDisplayName,
							ModelPartName = firstModel.ModelDisplayName, //Do NOT use the request-response name => Creo cannot cope with the dots 
							ModelFileHash = firstModel.ModelFileHash,
							ModelFileExtension = ".step"
						};

						// A fresh settings cache is created for each imported model.
						var serverSettingsCache = new ServerSettingsLazyCache(serverSettingsService, serverConnectionService, errorHandlingService, false);
						ProModel model = partsLibrary.RetrieveImportedPartMba(fileData, serverSettingsCache);

						if (model == null)
						{
							// Caught by the InformationMessageException handler below, which logs
							// only this message and continues with the next group.
							throw new InformationMessageException("Failed to import: " + firstModel.ModelFilePath);
						}

						// Missing geometry is only logged; the model still gets its properties and
						// is saved.
						if (!partsLibrary.HasModelGeometry(model))
						{
							errorHandlingService.LogError(string.Format(LocalizedStrings.MessageModelWasNotProperlyImported, firstModel.ModelDisplayName));
						}

						// Melnotro parameters carried over from the source are removed before the
						// body properties are written, so stale IDs or hashes cannot remain.
						CleanMelnotroParametersInBodyAssembly(model);

						logger.Trace("Setting up model properties");
						// These four properties are what GetDesignData reads back to recognise
						// body parts. HashData is the value compared against the incoming hash on
						// the next import.
						DocumentProperties.SetModelStringProperty(model, "MelnotroMCAD_MbaPartType", "MbaBodyPart");
						DocumentProperties.SetModelStringProperty(model, "MelnotroMCAD_ModelIDonServer", firstModel.ModelIdOnServer);
						DocumentProperties.SetModelStringProperty(model, "MelnotroMCAD_ModelDisplayName", firstModel.ModelDisplayName);
						DocumentProperties.SetModelStringProperty(model, "MelnotroMCAD_HashData", firstModel.ModelFileHash);

						model.Save();
					}
					catch (InformationMessageException ex)
					{
						errorHandlingService.LogError(ex.Message, ex);
					}
					catch (Exception ex)
					{
						errorHandlingService.LogError(string.Format(LocalizedStrings.Unable_download_3d_model, sourceDocName, ex.Message), ex);
					}
				}
			}
		}


		/// <summary>
		/// Deletes every parameter starting with "MelnotroMCAD_" or "Melnotro_" (case-insensitive)
		/// except MelnotroMCAD_PartName. It then recurses into each component feature, covering
		/// nested subassemblies.
		/// </summary>
		private void CleanMelnotroParametersInBodyAssembly(ProModel modelDoc)
		{
			// The matching parameters are materialised with ToList before any deletion, so the
			// collection is fully read first.
			var parameters = ProParameter.CollectParameters(modelDoc.ToModelItem())
				.Where(p => p.ParameterName.StartsWith("MelnotroMCAD_", StringComparison.OrdinalIgnoreCase) ||
							p.ParameterName.StartsWith("Melnotro_", StringComparison.OrdinalIgnoreCase))
							.Where(p => !p.ParameterName.Equals("MelnotroMCAD_PartName", StringComparison.OrdinalIgnoreCase)) //The only Melnotro property is for Part name.
				.ToList();

			parameters.ForEach(p => ProParameter.DeleteModelParameter(modelDoc, p.ParameterName));

			var inspector = new AssemblyInspector(modelDoc);
			// Only component features are followed, each wrapped through its owner handle, item
			// type and id. Recursion ends at models with no component features.
			foreach (var constr in inspector.GetFeatures().Where(f => f.FeatureType == (int)ProFeatureType.PRO_FEAT_COMPONENT))
			{
				var innerComp = new ProAssemblyComponent(constr.Owner.Handle, constr.ModelItemType, constr.ModelItemId);
				CleanMelnotroParametersInBodyAssembly(innerComp.ComponentModel);
			}
		}

		public IEnumerable<Melnotro.Designer.Mechatronic.Contracts.ProjectData> GetChildProjectsToUpload(IMbaDesignData designData)
		{
			// Always returns an empty list, so no child projects are offered for upload.
			return new List<Melnotro.Designer.Mechatronic.Contracts.ProjectData>();
		}

		public IMbaDesignData GetDesignData(ProjectData project, List<ProjectData> childPcbProjects, UiProgressData? progressData = null)
		{
			// The design-data configuration is applied before anything is read. Without a
			// repository id the method returns null.
			settingsService.ApplicationSpecificDesignDataConfiguration(project, false, null);

			var connectionInfo = serverConnectionService.CheckConnectionStatus(true);
			if (string.IsNullOrEmpty(connectionInfo?.GetRepositoryId()))
			{
				return null;
			}

			var downloadedModelsFolderPath = partsLibrary.GetDownloadedModelsFolder(connectionInfo.GetRepositoryId());
			// Multiboard projects are excluded, and harness designs are skipped in the loop.
			var documentProjects = documentService.GetAvailableProjects(false).Where(data => !data.IsMultiboard);

			var children = new List<IMbaObject>();
			// Built once from the active project assembly and used for every PCB and body
			// transform below.
			var transformConverter = new GeometryTransformService(creoHost.ActiveProjectAssembly);
			foreach (var doc in documentProjects)
			{
				if (doc.Type == "HarnessDesign")
					continue;

				var modelInstance = (doc.RootAssembly as ProAssembly).GetComponentByPath(doc.AssemblyInstancePath, new List<ProAssemblyComponent>());
				var modelDoc = modelInstance.ComponentModel;
				string managedProjectGuid = DocumentProperties.GetModelStringProperty(modelDoc, "MelnotroMCAD_ProjectGuid");
				// Only documents whose stored ProjectGuid matches a requested child PCB project,
				// ignoring case, become MbaPartPcb children. A skipped document triggers a warning
				// when it is not an assembly with harnesses and no progressData was passed.
				if (!childPcbProjects.Any(p => p.ID.Equals(managedProjectGuid, StringComparison.InvariantCultureIgnoreCase)))
				{
					if (modelDoc.AsAssembly()?.Harnesses.Any() != true && progressData == null)
					{
						errorHandlingService.LogWarning(string.Format(Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties.LocalizedStrings.Pcb0NotSent, doc.Name));
					}

					continue;
				}

				var transform = GeometryTransformService.ConvertCreoTransformToDoubleMatrix(modelInstance.Position);
				// Only the entries [3,0], [3,1] and [3,2] go through CreoToAd; every other matrix
				// entry is kept as Creo reported it.
				transform[3, 0] = transformConverter.CreoToAd(transform[3, 0]);
				transform[3, 1] = transformConverter.CreoToAd(transform[3, 1]);
				transform[3, 2] = transformConverter.CreoToAd(transform[3, 2]);

				// DocumentPath is the folder of the child's project assembly, not of the component
				// instance.
				var assyDir = (doc.ProjectAssembly as ProModel).DirectoryPath;
				var childPcb = new MbaPartPcb()
				{
					UID = modelInstance.GetStringProperty(Naming.MbaObjectUID),
					Transform = transform,
					Title = doc.Name,
					Name = doc.Name,
					DocumentPath = assyDir,
					ManagedProjectGuid = managedProjectGuid,

					Instance = modelInstance,
					HasConstraints = modelInstance.GetConstraints().Any()
				};

				children.Add(childPcb);
			}

			foreach (var entity in documentService.EnclosureModels)
			{
				var comp = entity.Component as ProAssemblyComponent;
				// Enclosure entities that are not assembly components are reported and left out of
				// the design.
				if (comp == null)
				{
					errorHandlingService.LogWarning(string.Format(LocalizedStrings.Mechanical_entity_cant_be_resolved_0, entity.Name));
					continue;
				}
				/*
				 * Get 3D body information
				 */
				var compModel = comp.ComponentModel;
				// These properties are empty for models never imported as body parts, in which
				// case Export3dBodyPart fills the display name.
				var modelFileData = new Board3dBodyModelData()
				{
					ModelIdOnServer = DocumentProperties.GetModelStringProperty(compModel, "MelnotroMCAD_ModelIDonServer"),
					ModelDisplayName = DocumentProperties.GetModelStringProperty(compModel, "MelnotroMCAD_ModelDisplayName"),
					ModelFileHash = DocumentProperties.GetModelStringProperty(compModel, "MelnotroMCAD_HashData")
				};

				// Nullable result: a missing MbaPartType property gives null, which the == true
				// check treats as not a body part.
				var isMbaBodyPart = DocumentProperties.GetModelStringProperty(compModel, "MelnotroMCAD_MbaPartType")?.Equals("MbaBodyPart", StringComparison.OrdinalIgnoreCase);
				if (isMbaBodyPart == true)
				{
					// A body part without a server id gets no file path and no export but is still
					// added as a child.
					if (!string.IsNullOrEmpty(modelFileData.ModelIdOnServer))
					{
						var existingModelFilePath = GetExistingStepFile(downloadedModelsFolderPath!, modelFileData.ModelDisplayName,
								modelFileData.ModelFileHash);
						if (!string.IsNullOrEmpty(existingModelFilePath))
						{
							// A reused file such as "Bracket_2.step" gives the part name
							// "Bracket_2" and that file's full path.
							modelFileData.ModelPartName = Path.GetFileNameWithoutExtension(existingModelFilePath);
							modelFileData.ModelFilePath = existingModelFilePath;
						}
						else
						{
							modelFileData.ModelPartName = modelFileData.ModelDisplayName;
							Export3dBodyPart(downloadedModelsFolderPath!, compModel, modelFileData, modelFileData.ModelDisplayName);
						}
					}
				}
				else
				{
					// Bodies not imported as body parts are always exported, falling back to the
					// corrected entity name for the display name.
					Export3dBodyPart(downloadedModelsFolderPath!, comp.ComponentModel, modelFileData, Naming.CorrectName(entity.Name));
				}

				var transform = GeometryTransformService.ConvertCreoTransformToDoubleMatrix(comp.Position);
				transform[3, 0] = transformConverter.CreoToAd(transform[3, 0]);
				transform[3, 1] = transformConverter.CreoToAd(transform[3, 1]);
				transform[3, 2] = transformConverter.CreoToAd(transform[3, 2]);

				var mbaBody = new MbaPartBody()
				{
					UID = comp.GetStringProperty(Naming.MbaObjectUID),
					Name = entity.Name,
					Designator = entity.GetDesignator(),
					ModelData = modelFileData,
					Transform = transform,

					Instance = comp,
					HasConstraints = comp.GetConstraints().Any()
				};

				children.Add(mbaBody);
			}

			// The owner assembly is resolved again only to copy its properties, which stay null
			// when no assembly is active.
			var owner = GetActiveProjectAssembly(project, out var projectGuid, out string projectMbGuid);
			return new MbaDesignData()
			{
				ProjectId = project.ID,
				ProjectFolder = project.LocalFolder,
				Children = children,
				Properties = owner?.GetModelProperties()
			};
		}

		/// <summary>
		/// Mutates modelData: an empty display name is replaced by fallbackDisplayName before
		/// export. An empty custom coordinate system setting is passed as null, and the created
		/// flag is discarded.
		/// </summary>
		public void Export3dBodyPart(string downloadedModelsFolderPath, ProModel model, Board3dBodyModelData modelData, string fallbackDisplayName)
		{
			string exportedDisplayName = modelData.ModelDisplayName;
			if (string.IsNullOrEmpty(exportedDisplayName))
			{
				exportedDisplayName = fallbackDisplayName;
				modelData.ModelDisplayName = exportedDisplayName;
			}

			var coordinateSystemName = string.IsNullOrEmpty(settingsService.CustomCoordinateSystem) ? null : settingsService.CustomCoordinateSystem;

			bool mbaPartCreated;
			partsLibrary.ExportNewPart(modelData, model, downloadedModelsFolderPath, coordinateSystemName, out mbaPartCreated, true);
		}

		public bool IsDesignValid(IMbaDesignData design, List<string> warnings)
		{
			// Always true, and warnings is never added to.
			return true;
		}

		public bool SupportsApplication(HostingApplicationType applicationId)
		{
			// Only the ECAD hosting type is reported as supported.
			return applicationId == HostingApplicationType.Ecad;
		}
	}
}
