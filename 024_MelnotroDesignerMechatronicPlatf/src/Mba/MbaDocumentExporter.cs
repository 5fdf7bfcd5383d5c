/*
 * Turns the parts of a multiboard assembly document into a list of export objects, one per PCB or
 * STEP part. ExportToMbaObjects walks the items returned by GetSuperAssemblies and computes a
 * transform for each. It flags any part that appears in a mating pair. For PCB parts it looks up a
 * managed project GUID, first through the schematic and the project's document info, then by
 * matching project file names in the workspace. For STEP parts it writes the model into an "-EDM"
 * folder, fingerprints it and records a bounding box. A schematic cache is shared by all parts
 * within one export call.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.Core.Mba;
using Melnotro.Designer.Mechatronic.Design.Model;
using Melnotro.Designer.Mechatronic.Platform.Board.Mba;
using EDP;
using LinearAlgebra.Matricies;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using IMeasurementUnitsService = Melnotro.Designer.Mechatronic.Contracts.IMeasurementUnitsService;
using IDXPWorkSpace = DXP.IDXPWorkSpace;

namespace Melnotro.Designer.Mechatronic.Platform.Mba
{
    /// <summary>
    /// Each instance serves one assembly document. The measurement service converts millimetre
    /// values to board coordinates, and the error service is used for logging and for reading the
    /// project's document info.
    /// </summary>
    internal class MbaDocumentExporter
    {
        private readonly IMeasurementUnitsService measurementUnitsService;
        private readonly IErrorHandlingService errorHandlingService;
        /// <summary>
        /// Keys into the per-document dictionaries that ProjectUtils.ReadProjectDocumentInfos
        /// returns; TryGetManagedProjectGuidForPcbPart searches those dictionaries with them.
        /// </summary>
        public static readonly string ManagedProjectGuidKey = "ManagedProjectGUID";
        public static readonly string DocumentUniqueIdKey = "DocumentUniqueId";
        public static readonly string DocumentPathKey = "DocumentPath";
        public static readonly string ProjectNameKey = "ProjectName";
        private IDXPWorkSpace workSpace;
        private IMBA_ServerDocument assemblyDoc;

        public MbaDocumentExporter(IDXPWorkSpace ws, IMBA_ServerDocument assemblyDoc, IMeasurementUnitsService measurementUnitsService, IErrorHandlingService errorHandlingService)
        {
            this.workSpace = ws;
            this.assemblyDoc = assemblyDoc;
            this.measurementUnitsService = measurementUnitsService;
            this.errorHandlingService = errorHandlingService;
        }

        /// <summary>
        /// Converts an 4x4 transformation matrix to a DoubleMatrix.
        /// </summary>
        public static DoubleMatrix ExportTransform(MBA_SDK_Mat4 transform)
        {
            // Each SDK field sRC goes to row R, column C, so the matrix is copied without
            // transposing; for example s03 lands at [0, 3] and s30 at [3, 0].
            DoubleMatrix result = new DoubleMatrix(4)
            {
                //Column_1
                [0, 0] = transform.s00,
                [1, 0] = transform.s10,
                [2, 0] = transform.s20,
                [3, 0] = transform.s30,
                //Column_2
                [0, 1] = transform.s01,
                [1, 1] = transform.s11,
                [2, 1] = transform.s21,
                [3, 1] = transform.s31,
                //Column_3
                [0, 2] = transform.s02,
                [1, 2] = transform.s12,
                [2, 2] = transform.s22,
                [3, 2] = transform.s32,
                //Column_4
                [0, 3] = transform.s03,
                [1, 3] = transform.s13,
                [2, 3] = transform.s23,
                [3, 3] = transform.s33
            };

            return result;
        }

        public string ResolveProjectGuidInWorkspace(IMBA_PartDataModel part)
        {
            // This asks the client for its current workspace instead of using the workspace given
            // to the constructor; with no workspace or no server document the result is null.
            IDXPWorkSpace ws = DXP.IClientHelper.GetDXPWorkspace(DXP.GlobalVars.Client);
            if (ws == null)
            {
                return null;
            }
            var doc = MultiboardDesignService.GetMBAServerDocument();
            if (doc == null)
            {
                return null;
            }
            // Only file names without extension are compared, ignoring case, so
            // "C:\a\Motor.PrjPcb" matches a workspace project at "D:\b\motor.PrjPcb"; the first
            // matching project wins, and null is returned when none match.
            string path = part.GetSourceProjectFileName();
            for (int i = 0; i < ws.DM_ProjectCount(); i++)
            {
                var project = DXP.IDXPWorkSpaceHelper.DM_Projects(ws, i);
                if (string.Equals(Path.GetFileNameWithoutExtension(project.DM_ProjectFullPath()),
                    Path.GetFileNameWithoutExtension(path), StringComparison.InvariantCultureIgnoreCase))
                {
                    return project.DM_ManagedProjectGUID();
                }
            }
            return null;
        }

        public List<IMbaObject> ExportToMbaObjects(PlatformProjectData platformProject)
        {
            // The document info and the mate set are gathered once before the loop, so every part
            // reuses them instead of rereading the project file or rescanning the mates.
            IMBA_ArrayList parts = IMBA_DocumentDataModelHelper.GetSuperAssemblies(IMBA_ServerDocumentHelper.GetState_DataModel(this.assemblyDoc));
            var partIdsWithMates = GetPartIdsWithMates(assemblyDoc);
            // Besides returning the path, this call creates the export folder if it does not exist
            // yet.
            string bodyModelsExportPath = GetExportMbaModelsPath(platformProject);
            string projectFolderPath = platformProject.LocalFolder;
            var documentInfos = ProjectUtils.ReadProjectDocumentInfos(platformProject.ProjectFullPath, errorHandlingService);
            // Keyed by schematic unique id, so each schematic is parsed at most once per call even
            // when many PCB parts come from it.
            var logicalContentCache = new Dictionary<string, SchematicLogicalContent>();
            List<IMbaObject> mbaObjects = new List<IMbaObject>();
            int count = parts.GetCount();
            for (int i = 0; i < count; i++)
            {
                // Items that are not part data models are skipped, and parts whose type is neither
                // PCB nor STEP add nothing to the result.
                if (IMBA_ArrayListHelper.GetItems(parts, i) is IMBA_PartDataModel part)
                {
                    string title = part.GetDocumentPath();
                    string sourceDocumentPath = part.GetSourceProjectFileName();
                    TMBAPartType partType = IMBA_PartDataModelHelper.GetPartType(part);
                    var mbaTransform = GetMbaTransform(part);
                    string partId = part.GetPartId();
                    if (partType == TMBAPartType.ptPCB)
                    {
                        // The schematic route is tried first and the workspace name match second.
                        // If both fail, the part is still exported, with a null or empty GUID, and
                        // a warning is logged.
                        if (!this.TryGetManagedProjectGuidForPcbPart(part, documentInfos, projectFolderPath, logicalContentCache,
                            out string projectGuid))
                        {
                            projectGuid = ResolveProjectGuidInWorkspace(part);
                            if (string.IsNullOrEmpty(projectGuid))
                            {
                                errorHandlingService.LogWarning(
                                    $"Cannot obtain managed project GUID for project " +
                                    $"{Path.GetFileNameWithoutExtension(sourceDocumentPath)}");
                            }
                        }
                        var mbaPartPcb = new MbaPartPcb
                        {
                            UID = partId,
                            Instance = part,
                            Transform = mbaTransform.TransformationMatrix,
                            Name = Path.GetFileNameWithoutExtension(sourceDocumentPath),
                            ManagedProjectGuid = projectGuid,
                            HasConstraints = partIdsWithMates.Contains(partId)
                        };
                        errorHandlingService.Logger.Trace($"Exported MBA Part PCB with name '{mbaPartPcb.Name}' " +
                                                          $"and project GUID '{mbaPartPcb.ManagedProjectGuid}'");
                        mbaObjects.Add(mbaPartPcb);
                    }
                    else if (partType == TMBAPartType.ptSTEP)
                    {
                        var modelData = this.GetStepModelData(part, bodyModelsExportPath);
                        var mbaPartBody = new MbaPartBody
                        {
                            UID = partId,
                            Instance = part,
                            Transform = mbaTransform.TransformationMatrix,
                            Name = Path.GetFileNameWithoutExtension(title),
                            ModelData = modelData,
                            HasConstraints = partIdsWithMates.Contains(partId)
                        };
                        // The string part id is converted back to an int for the SDK call;
                        // Convert.ToInt32 throws a FormatException if the id is not numeric.
                        assemblyDoc.GetPartBoundingBox(Convert.ToInt32(partId), out var minX, out var minY, out var minZ,
                            out var maxX, out var maxY, out var maxZ);
                        // The SDK reports the box in millimetres; every corner value goes through
                        // MMsToCoord so the box uses the same units as the transform.
                        mbaPartBody.BoundingBox = new BoundingBox(
                            measurementUnitsService.MMsToCoord(minX),
                            measurementUnitsService.MMsToCoord(minY),
                            measurementUnitsService.MMsToCoord(minZ),
                            measurementUnitsService.MMsToCoord(maxX),
                            measurementUnitsService.MMsToCoord(maxY),
                            measurementUnitsService.MMsToCoord(maxZ));
                        errorHandlingService.Logger.Trace($"Exported MBA Part Body with name '{mbaPartBody.Name}', " +
                                                   $"display name '{mbaPartBody.ModelData.ModelDisplayName}' " +
                                                   $"and file hash '{mbaPartBody.ModelData.ModelFileHash}'");
                        mbaObjects.Add(mbaPartBody);
                    }
                }
            }
            return mbaObjects;
        }

        /// <summary>
        /// Follows pair → mating item → face → component → part for both sides of every mate. A
        /// null at any link drops only that side, and the HashSet keeps one entry for a part that
        /// occurs in several mates.
        /// </summary>
        private HashSet<string> GetPartIdsWithMates(IMBA_ServerDocument document)
        {
            var partIdsWithMates = new HashSet<string>();
            var mates = IMBA2_SDK_DataModelHelper.GetMates(IMBA2_SDK_DocumentHelper.GetDataModel((IMBA2_SDK_Document)(object)document));
            var matedPairsCount = mates.GetCount();
            for (int i = 0; i < matedPairsCount; i++)
            {
                var matePair = IMBA2_SDK_ArrayListHelper.GetItems(mates, i) as IMBA2_SDK_MatingPair;

                var itemA = matePair == null ? null : IMBA2_SDK_MatingPairHelper.GetItemA(matePair);
                var faceA = itemA == null ? null : IMBA2_SDK_MatingItemHelper.GetFace(itemA);
                var componentA = faceA == null ? null : IMBA2_SDK_FaceHelper.GetComponent(faceA);
                var partA = componentA == null ? null : IMBA2_SDK_ComponentHelper.GetPart(componentA);
                if (partA != null)
                {
                    partIdsWithMates.Add(partA.GetPartId().ToString());
                }

                var itemB = matePair == null ? null : IMBA2_SDK_MatingPairHelper.GetItemB(matePair);
                var faceB = itemB == null ? null : IMBA2_SDK_MatingItemHelper.GetFace(itemB);
                var componentB = faceB == null ? null : IMBA2_SDK_FaceHelper.GetComponent(faceB);
                var partB = componentB == null ? null : IMBA2_SDK_ComponentHelper.GetPart(componentB);
                if (partB != null)
                {
                    partIdsWithMates.Add(partB.GetPartId().ToString());
                }
            }
            return partIdsWithMates;
        }

        /// <summary>
        /// Example: root "C:\p" and name "Gearbox" give "C:\p\Gearbox-EDM". If the combined path
        /// reaches 128 characters, only the first 10 characters of the name are kept
        /// ("LongProjectName" becomes "LongProjec-EDM"); the root is not shortened.
        /// </summary>
        internal static string GetExportMbaModelsPath(PlatformProjectData platformProject)
        {
            var root = platformProject.LocalFolder;
            var name = platformProject.Name;
            var dir = Path.Combine(root, $"{name}-EDM");
            if (dir.Length >= 128)
            {
                // truncate the name at 10 chars
                int length = Math.Min(10, name.Length);
                dir = Path.Combine(root, $"{name.Substring(0, length)}-EDM");
            }

            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            return dir;
        }

        private Board3dBodyModelData GetStepModelData(IMBA_PartDataModel part, string bodyModelsExportPath)
        {
            string title = part.GetDocumentPath();
            string titleFileName = Path.GetFileNameWithoutExtension(title);

            // Only a case-insensitive ".stp" title extension is kept; anything else, including
            // ".STEP", another extension or none, is written as ".step".
            string ext = Path.GetExtension(title).Equals(".stp", StringComparison.OrdinalIgnoreCase) ? ".stp" : ".step";
            string exportFilename = titleFileName + ext;
            string exportedModelPath = Path.Combine(bodyModelsExportPath, exportFilename);
            // The model is saved under the title's file name in the export folder, so an existing
            // file with the same name there is replaced.
            part.SaveStepToFile(exportedModelPath);
            var modelData = new Board3dBodyModelData
            {
                ModelDisplayName = AdBoardUtil.RemoveIllegalCharactersInModelName(titleFileName),
                ModelFileExtension = ext,
                ModelFilePath = exportedModelPath
            };
            // The default fingerprint is the SHA-1 of the file just written. If a
            // "<title>.checksum" file sits beside it and has at least one line, that first line is
            // used instead.
            modelData.ModelFileHash = MbaDocumentExporter.ComputeFileHash(exportedModelPath);
            string checkSumPath = Path.Combine(bodyModelsExportPath, titleFileName + ".checksum");
            if (File.Exists(checkSumPath))
            {
                var content = File.ReadAllLines(checkSumPath);
                if (content != null && content.Any())
                {
                    modelData.ModelFileHash = content[0];
                }
            }
            return modelData;
        }

        /// <summary>
        /// Hashes the whole file in memory with SHA-1 and returns 40 upper-case hex characters, two
        /// per byte (0x0A becomes "0A").
        /// </summary>
        internal static string ComputeFileHash(string modelFilePath)
        {
            var content = File.ReadAllBytes(modelFilePath);
            using (SHA1 sma1 = new SHA1CryptoServiceProvider())
            {
                var hash = sma1.ComputeHash(content);
                return string.Concat(hash.Select(x => x.ToString("X2")));
            }
        }

        private bool TryGetManagedProjectGuidForPcbPart(IMBA_PartDataModel part,
            List<Dictionary<string, string>> mbaDocumentInfos, string rootProjectFolder,
            Dictionary<string, SchematicLogicalContent> logicalContentCache,
            out string managedProjectGuid)
        {
            // Set first so every early return leaves an empty string rather than null.
            managedProjectGuid = string.Empty;

            var uniqueId = part.GetSourceUniqueID();
            if (string.IsNullOrEmpty(uniqueId))
            {
                return false;
            }

            // The source unique id is expected to be "<schematic id>\<part id>", for example
            // "S1\M7" gives schematic "S1" and part "M7". Segments after the second are ignored,
            // and fewer than two segments or an empty segment end the lookup.
            var uniqueIdSplit = uniqueId.Split(new[] { '\\' }, StringSplitOptions.None);
            if (uniqueIdSplit.Length < 2)
            {
                return false;
            }
            var schematicUniqueId = uniqueIdSplit[0];
            var partIdInSchematic = uniqueIdSplit[1];
            if (string.IsNullOrEmpty(schematicUniqueId) || string.IsNullOrEmpty(partIdInSchematic))
            {
                return false;
            }

            // The schematic is found by a case-insensitive unique-id match in the document info,
            // and its path is resolved against the project folder. Only successful loads are
            // cached, so a schematic that cannot be found is searched for again for each later
            // part that refers to it.
            if (!logicalContentCache.TryGetValue(schematicUniqueId, out var logicalContent))
            {
                var schematicDocEntry = mbaDocumentInfos.FirstOrDefault(d =>
                    d.TryGetValue(DocumentUniqueIdKey, out var docUniqueId) &&
                    docUniqueId.Equals(schematicUniqueId, StringComparison.OrdinalIgnoreCase));
                if (schematicDocEntry != null && schematicDocEntry.TryGetValue(DocumentPathKey, out var schematicDocPath))
                {
                    logicalContent = SchematicLogicalContent.GetSchematicLogicalContent(
                        Path.Combine(rootProjectFolder, schematicDocPath), errorHandlingService);
                    logicalContentCache[schematicUniqueId] = logicalContent;
                }
            }

            // If the schematic was not resolved, logicalContent is null and the null-conditional
            // chain makes module null, which fails the check below.
            var module = logicalContent?.Modules.FirstOrDefault(m => m.Id == partIdInSchematic);
            if (string.IsNullOrEmpty(module?.Source?.ProjectName))
            {   // no project at all, no guid obviously
                return false;
            }
            // find a document with project name specified
            string projectName = Path.GetFileNameWithoutExtension(module.Source.ProjectName);
            // Project names are compared case-insensitively as file names without extension. The
            // GUID comes from the first entry whose project name matches; if that entry lacks the
            // GUID key, TryGetValue sets the out value to null and the method returns false.
            var targetProjectEntry = mbaDocumentInfos.FirstOrDefault(dictionary =>
                dictionary.TryGetValue(ProjectNameKey, out var projName) &&
                Path.GetFileNameWithoutExtension(projName).Equals(projectName, StringComparison.OrdinalIgnoreCase));
            if (targetProjectEntry != null && targetProjectEntry.TryGetValue(ManagedProjectGuidKey, out managedProjectGuid))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The 16 transform components are row-major: component i goes to row i / 4, column i % 4,
        /// so component 7 fills [1, 3].
        /// </summary>
        private BodyTransformation GetMbaTransform(IMBA_PartDataModel part)
        {
            var transformation = DoubleMatrix.Identity(4);
            transformation[0, 0] = part.GetTransformComponent(0);
            transformation[0, 1] = part.GetTransformComponent(1);
            transformation[0, 2] = part.GetTransformComponent(2);
            transformation[0, 3] = part.GetTransformComponent(3);
            transformation[1, 0] = part.GetTransformComponent(4);
            transformation[1, 1] = part.GetTransformComponent(5);
            transformation[1, 2] = part.GetTransformComponent(6);
            transformation[1, 3] = part.GetTransformComponent(7);
            transformation[2, 0] = part.GetTransformComponent(8);
            transformation[2, 1] = part.GetTransformComponent(9);
            transformation[2, 2] = part.GetTransformComponent(10);
            transformation[2, 3] = part.GetTransformComponent(11);
            transformation[3, 0] = part.GetTransformComponent(12);
            transformation[3, 1] = part.GetTransformComponent(13);
            transformation[3, 2] = part.GetTransformComponent(14);
            transformation[3, 3] = part.GetTransformComponent(15);

            // The offset is taken from the part's values directly, without unit conversion. For
            // example, an original X offset of 500 and an MCAD origin X of 200 give 300, and Z is
            // the board component thickness.
            int xOffset = part.GetOriginalOffsetX() - part.GetMcadOriginX();
            int yOffset = part.GetOriginalOffsetY() - part.GetMcadOriginY();
            int zOffset = part.GetBoardComponentThickness();
            var offsetTransform = new BodyTransformation(xOffset, yOffset, zOffset, 0, 0, 0, 1, 1, 1);

            // Only the translation of the imported matrix goes through MMsToCoord. The result then
            // has the inverse of the offset transform multiplied on its right.
            var importedTransform =
                BodyTransformation.FromTransformationMatrix(transformation)
                    .ConvertTranslation(mil => measurementUnitsService.MMsToCoord(mil));

            return importedTransform * offsetTransform.Inversed;
        }

        /// <summary>
        /// With pathOnly set, each invalid file-name character is replaced by its hex code without
        /// padding, so ':' becomes "3A" and a tab becomes "9". Otherwise each listed character,
        /// including the space, becomes "_", so "a b:c" becomes "a_b_c".
        /// </summary>
        private string RemoveIllegalCharactersInModelName(string str, bool pathOnly)
        {
            char[] arrIllegalChar = pathOnly
                ? Path.GetInvalidFileNameChars()
                : new char[] { '\\', '/', ':', '%', ' ', '|', '[', ']', '*', '"', '\'' };
            foreach (char chr in arrIllegalChar)
            {
                str = str.Replace(chr.ToString(), pathOnly ? $"{Convert.ToUInt16(chr):X}" : "_");
            }
            return str;
        }
    }
}
