/*
 * Links a SolidWorks board assembly to the board model in both directions. GetBoardComponents is
 * the main read path: it walks the region components, skips the outline, copper-layer and variant
 * parts, and groups the rest into types keyed by the part's type ID property. It creates each type
 * once, exports free-body parts once per type, and turns each component transform into a board
 * location, rotation, side and standoff through GetComponentPlacement and
 * GetBoardLocationFromWorldTransform. Other methods write back to SolidWorks by adding, editing or
 * deleting distance mates, marking unknown parts as free 3D bodies, and saving the outline part.
 * Part properties are read through the document manager, and a part is resolved with
 * EnsureComponentResolved before its model document is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Globalization;
using System.IO;
using System.Linq;
using LinearAlgebra.Matricies;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.SolidSDK;
using Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Design;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
	/// <summary>
	/// Almost all members are static; the class is only instantiated inside MakeHash, so that
	/// composition can fill the imported hashing service.
	/// </summary>
	class SwComponents
	{
	    /// <summary>
	    /// Matched case-insensitively against a component's Name2 to find the outline, and also
	    /// used to build the outline's saved file name.
	    /// </summary>
	    public const string BoardOutlineFilePrefix = "BoardOutline";
	    /// <summary>
	    /// Matched case-sensitively against the component's file name, not its Name2, when
	    /// filtering copper-layer assemblies out of the selectable components.
	    /// </summary>
	    public const string CopperAssemblyFilePrefix = "Copper_Layer_";
        /// <summary>
        /// Its value sets both the exported file's name and the ModelFileExtension recorded on the
        /// type, so the two always agree.
        /// </summary>
        private const string FreeBodyExportExtension = ".x_t";

        /// <summary>
        /// Null on any instance that has not been composed; MakeHash composes a fresh instance with
        /// SatisfyImportsOnce before it reads this field.
        /// </summary>
        [Import]
        private IHashingService hashingService;

        /// <summary>
        /// Adds a distance mate between the first reference plane of the component part and the
        /// first reference plane of the board part. Both planes are selected by name with append
        /// and mark 1, and AddMate5 then acts on that selection. If either part has no reference
        /// plane, no mate is added. For example, z = -0.0016 gives a mate distance of 0.0016; the
        /// sign is dropped, and the board side is passed only through the alignment code.
        /// </summary>
        public static void ConstraintComponent(AssemblyDoc assembly, Component2 component, Component2 boardComponent, double z, BoardComponentPlacement placement)
		{
            const int dummyErrorStatus = 0;
		    // Top maps to alignment code 0; every other placement maps to 1.
		    var placementCode = placement == BoardComponentPlacement.Top ? 0 : 1;
		    var distance = Math.Abs(z);

            var modelDoc = (ModelDoc2) assembly;
            var modelDocExtension = modelDoc.Extension;
            // The selection strings have the form plane@component@assembly, so the assembly title
            // is needed without its file extension.
            var boardTitle = Path.GetFileNameWithoutExtension(modelDoc.GetTitle());

		    var topSurface = SwParts.FindFirstRefPlane((ModelDoc2)component.GetModelDoc2());
		    var boardSurface = SwParts.FindFirstRefPlane((ModelDoc2)boardComponent.GetModelDoc2());

		    if (topSurface == null || boardSurface == null)
		    {
		        return;
		    }

		    string boardPlaneName, ownerName;
    
            // The assignment only records the built name. Append is true, so this plane and the
            // next one stay selected together for AddMate5.
            modelDocExtension.SelectByID2(boardPlaneName = topSurface.GetNameForSelection(out ownerName) + "@" + component.Name2 + "@" + boardTitle, "PLANE", 0, 0, 0, true, 1, null, 0);
		    string newComponentName, ownerNameNewComp;
#pragma warning disable 168
		    modelDocExtension.SelectByID2(newComponentName = boardSurface.GetNameForSelection(out ownerNameNewComp) + "@" + boardComponent.Name2 + "@" + boardTitle,
#pragma warning restore 168
		        "PLANE", 0, 0, 0, true, 1, null, 0);

            // AddMate5 reads the current selection, so both SelectByID2 calls must run first. The
            // same distance is passed as the value and as both limits.
            assembly.AddMate5((int)swMateType_e.swMateDISTANCE, placementCode, true,
		        distance, distance, distance, 0, 0, 0, 0, 0, false, false, dummyErrorStatus, out _);

		    // Clears the two planes so that later selections do not append to them.
		    modelDoc.ClearSelection2(true);
		}

        /// <summary>
        /// Moves an existing distance mate to a new height. The component's first distance mate and
        /// its mate feature are re-selected, and EditMate3 sets the distance to the absolute Z
        /// translation of newLocation. The mate keeps its current flip state, and the alignment is
        /// taken from componentPlacement. The method does nothing if the component has no distance
        /// mate or the selection fails.
        /// </summary>
        public static void ReContraintComponent(Component2 swComponent, AssemblyDoc assembly, SwWorldTransform newLocation, BoardComponentPlacement componentPlacement)
        {
            // GetMates may give something that is not an object array; the as cast and ?. then
            // leave mate null, and the method returns early.
            var mate = (swComponent.GetMates() as object[])?
                .Where(m => m is Mate2)
                .Cast<Mate2>()
                .FirstOrDefault(m => m.Type == (int)swMateType_e.swMateDISTANCE);

            if (mate == null)
            {
                return;
            }

            ModelDoc2 assemblyDoc = assembly as ModelDoc2;

            if (SelectMateForCompRef(assemblyDoc, swComponent.ComponentReference, mate))
            {
                var newTransform = SwTransform.GetTransformMatrixAsArray(newLocation);
                int errorStatus;
                // Element 11 is the Z translation of the new location, and its magnitude becomes
                // the new mate distance.
                var dist = Math.Abs(newTransform[11]);
                // An enum value of 0 maps to alignment 0 and any other value to 1, matching the
                // mapping in ConstraintComponent when Top is 0.
                var placement = (int)componentPlacement == 0 ? 0 : 1;
                // EditMate3 edits the mate that SelectMateForCompRef left selected, so that
                // selection must still be active here.
                assembly.EditMate3(mate.Type, placement, mate.Flipped,
                    dist, dist, dist, 0, 0, 0, 0, 0,
                    false, false, 0, out errorStatus);

                // The selection is cleared only when the edit ran; if the selection step failed,
                // any partial selection stays.
                assemblyDoc.ClearSelection2(true);
            }
        }

        /// <summary>
        /// First confirms that the component has a distance mate. It then deletes the mate feature
        /// returned by FineMateFeatureForComponentReference, which is the first mate under the mate
        /// group whose entities reference this component's ComponentReference.
        /// </summary>
        public static void UnconsraintComponent(Component2 swComponent, AssemblyDoc assembly)
        {
            var mate = (swComponent.GetMates() as object[])?
                .Where(m => m is Mate2)
                .Cast<Mate2>()
                .FirstOrDefault(m => m.Type == (int)swMateType_e.swMateDISTANCE);

            if (mate == null)
            {
                return;
            }

            ModelDoc2 assemblyDoc = assembly as ModelDoc2;
            var mateFeature = FineMateFeatureForComponentReference(assemblyDoc, swComponent.ComponentReference);
            assemblyDoc.ClearSelection2(true);
            // Append is false, so the mate feature becomes the only selected item before
            // DeleteSelection.
            mateFeature.Select2(false, -1);
            assemblyDoc.DeleteSelection(false);
        }

        /// <summary>
        /// Selects every entity of the mate with mark 1, appending each one, and then appends the
        /// mate feature with markId. It returns false when there is no document, selection manager
        /// or extension, or when no matching mate feature exists; otherwise it returns the result
        /// of Select2 on the feature.
        /// </summary>
        private static bool SelectMateForCompRef(ModelDoc2 assembly, string compRef, Mate2 mate, int markId = 1)
        {
            var assemblyDoc = assembly;
            // Callers pass the result of an as cast, so the document may be null; the
            // null-conditional makes that case return false.
            var selMgr = assemblyDoc?.SelectionManager as SelectionMgr;
            var modelDocExt = assemblyDoc?.Extension;

            if (selMgr == null || modelDocExt == null)
            {
                return false;
            }

            var count = mate.GetMateEntityCount();

            foreach (var i in Enumerable.Range(0, count))
            {
                var mateEntity = selMgr.CreateSelectData();
                var entity = mate.MateEntity(i).Reference as Entity;
                mateEntity.Mark = 1;
                entity.Select4(true, mateEntity);
            }

            var f = FineMateFeatureForComponentReference(assemblyDoc, compRef);

            return f != null && f.Select2(true, markId);
        }

        /// <summary>
        /// Finds the first top-level feature whose type name is MateGroup and searches its
        /// sub-features for the first mate with any entity whose component reference equals
        /// compRef. It returns null when there is no mate group or no match. The comparison uses
        /// string equality, so a null compRef matches an entity whose reference is also null.
        /// </summary>
        private static Feature FineMateFeatureForComponentReference(ModelDoc2 model, string compRef)
        {
            var mateGroupFeature = SwDocFeatures
                .GetDocumentFeatures(model).FirstOrDefault(f => "MateGroup" == f.GetTypeName());

            if (mateGroupFeature == null)
            {
                return null;
            }

            return SwDocFeatures
                .GetSubFeatures(mateGroupFeature)
                .FirstOrDefault(subFeat =>
                {
                    // Sub-features whose specific feature is not a Mate2 never match.
                    var mate = subFeat.GetSpecificFeature2() as Mate2;
                    if (mate == null)
                    {
                        return false;
                    }

                    foreach (var i in Enumerable.Range(0, mate.GetMateEntityCount()))
                    {
                        var mateEnt = mate.MateEntity(i);
                        if (mateEnt?.ReferenceComponent != null &&
                            mateEnt.ReferenceComponent.ComponentReference == compRef)
                        {
                            return true;
                        }
                    }

                    return false;
                });
        }

        /// <summary>
        /// Returns the component's model document. If force is set and GetModelDoc2 returns null,
        /// the component is set to fully resolved and the document is read again. When force is
        /// false, the result may be null. A null component returns null.
        /// </summary>
        public static ModelDoc2 EnsureComponentResolved(Component2 component, bool force = true)
		{
            if (component == null)
            {
                return null;
            }

            var doc = (ModelDoc2) component.GetModelDoc2();

            if (force && doc == null)
            {
                // Part documents opened by the resolve are hidden; the finally block makes them
                // visible again even if SetSuppression2 throws.
                SwHostingService.SwHostApp.DocumentVisible(false, (int)swDocumentTypes_e.swDocPART);
			    try
			    {
			        component.SetSuppression2((int)swComponentSuppressionState_e.swComponentFullyResolved);
			    }
			    finally
			    {
			        SwHostingService.SwHostApp.DocumentVisible(true, (int)swDocumentTypes_e.swDocPART);
			    }

			    // Read again after resolving; this can still be null if resolving did not produce
			    // a document.
			    doc = (ModelDoc2)component.GetModelDoc2();
			}

		    return doc;
		}

		/// <summary>
		/// Returns the first top-level component whose Name2 starts with the outline prefix,
		/// ignoring case, or null when there is no assembly, no component array or no match.
		/// </summary>
		public static Component2 GetBoardOutlineComponent(AssemblyDoc assembly)
		{
		    if (assembly == null)
		    {
                return null;
		    }

		    var components = assembly.GetComponents(true) as object[];

		    if (components == null)
		    {
		        return null;
		    }

		    // The lambda calls the object overload, which skips entries that are not Component2.
		    // The cast of a null FirstOrDefault result stays null.
		    return (Component2)components.FirstOrDefault(c => IsPcbOutlineComponent(c));
		}

	    /// <summary>
	    /// Always overwrites BoardOutlineComponent. BoardOutlinePart is set only when an outline
	    /// component is found, so it keeps its earlier value otherwise. The part is resolved with
	    /// force on.
	    /// </summary>
	    public static void TryFindBoardOutlinePart(SwBoardContext context, bool force = false)
		{
            context.BoardOutlineComponent = GetBoardOutlineComponent(context.Assembly);
		    if (context.BoardOutlineComponent == null)
		    {
                return;
            }
            // If the part cannot be resolved, the null document casts to a null PartDoc.
            context.BoardOutlinePart = (PartDoc)EnsureComponentResolved(context.BoardOutlineComponent);
        }

        /// <summary>
        /// Appends the selectable top-level components to otherComponents without clearing the
        /// list, so calling it twice adds them twice.
        /// </summary>
        public static void CollectAssemblyComponents(AssemblyDoc assembly, List<Component2> otherComponents)
        {
            var components = assembly.GetComponents(true) as object[];

            if (components == null)
            {
                return;
            }

            // IsSelectableComponent has already rejected non-Component2 entries, so the as cast
            // here never gives null.
            otherComponents.AddRange(components.Where(c => IsSelectableComponent(c)).Select(c => c as Component2));
        }

        /// <summary>
        /// Reads the flag through the document manager without opening the part in SolidWorks. If
        /// the flag is present, only the exact, case-sensitive text "true" counts. If the flag is
        /// missing or empty, the part counts as a free body only when it also has no component type
        /// ID. For example, a part with a type ID but no flag returns false.
        /// </summary>
        public static bool IsFree3DBodyPart(Component2 swComponent)
		{
            using (var model = SolidDocManager.DMApp.GetDocument(swComponent, true))
			{
			    var free3dBody = model.GetProperty("Mechatronic Model Is Free 3d Body");
			    if (string.IsNullOrEmpty(free3dBody))
			    {
                    // there is no free-3d-body flag in the document - that means not the Board Developer model part
			        return string.IsNullOrEmpty(model.GetProperty("Mechatronic Component Type ID"));
                }

			    return "true" == free3dBody;
			}
		}

        /// <summary>
        /// Builds one board component for a SolidWorks component. The region's Z range comes from
        /// the outline part, with the board thickness converted to SolidWorks units, so
        /// context.BoardOutlinePart must already be set. Id is the type ID, an underscore and the
        /// component reference; type "T" with reference "U1" gives "T_U1". The designator may be
        /// empty, and GetBoardComponents fills it in that case.
        /// </summary>
        public static BoardComponent MakeBoardComponentFromSwComponent(SwBoardContext context,
            SwAssemblyComponent boardRegionComponent, BoardComponentType componentType,  int boardThickness)
        {
            var swComponent = boardRegionComponent.Component;

		    var boardZRange = Design.MultiregionHelper.GetBoardRegionZRange((ModelDoc2)context.BoardOutlinePart,
                boardRegionComponent.BoardRegionName, SwUnitConverter.PcbToSw(boardThickness));

			var isFree3DBody = IsFree3DBodyPart(swComponent);
		    var placement = GetComponentPlacement(swComponent, boardZRange);

            var compRef = swComponent.ComponentReference;

		    var component = new BoardComponent
            {
                ComponentType = componentType,
                Designator = compRef,
                Id = componentType.Id + "_" + compRef,
                IsFree3DBody = isFree3DBody,
                Location = placement.Location,
                Rotation = placement.Rotation,
				Placement = placement.Placement,
				Free3DBody_RotationX = placement.Free3DBody_RotationX,
				Free3DBody_RotationY = placement.Free3DBody_RotationY,
				Free3DBody_RotationZ = placement.Free3DBody_RotationZ,
				Free3DBody_StandoffHeight = placement.Free3DBody_StandoffHeight,
                IsLocked = swComponent.IsFixed(),
                BoardRegionName = boardRegionComponent.BoardRegionName
            };

		    return component;
        }

        /// <summary>
        /// Reads the region name from the parent component's model; it returns null for a top-level
        /// component or a parent whose model is not loaded.
        /// </summary>
        private static string GetBoardRegionNameOfComponent(Component2 component)
		{
            var parentModel = (ModelDoc2)component.GetParent()?.GetModelDoc2();

			if (parentModel == null)
			{
				return null;
			}

			return Design.MultiregionHelper.GetRegionNameFromComponentAssembly(parentModel);
		}

        /// <summary>
        /// Saves the resolved outline part into the board folder under the name from
        /// GetBoardOutlineFileName, then closes it by title. Nothing happens if the outline part
        /// was never resolved.
        /// </summary>
        public static void CloseOpenParts(SwBoardContext boardContext)
        {
            var outline = (ModelDoc2)boardContext.BoardOutlinePart;
            if (outline != null)
            {
                outline.SaveAs(Path.Combine(boardContext.BoardFolderPath, GetBoardOutlineFileName((ModelDoc2)boardContext.Assembly)));
                SwHostingService.SwHostApp.CloseDoc(outline.GetTitle());
            }
        }

        /// <summary>
        /// Deletes every file-level custom property whose name does not start with "Mechatronic",
        /// ignoring case, so the plugin's own properties survive.
        /// </summary>
        public static void ClearComponentTypeProperties(ModelDoc2 componentPartModelDoc)
        {
            // The empty configuration name selects the document-level custom properties rather
            // than those of a configuration.
            var propertyManager = componentPartModelDoc.Extension.CustomPropertyManager[""];

            foreach (var propertyName in GetComponentTypePropertyNames(componentPartModelDoc))
            {
                propertyManager.Delete(propertyName);
            }
        }

        /// <summary>
        /// Returns the top-level components whose part property "Mechatronic Part Type" is exactly
        /// "CopperLayer". The array is empty when there is no assembly or no component array.
        /// </summary>
        public static Component2[] GetCopperLayersSwComponents(SwBoardContext boardContext)
        {
            var result = new List<Component2>();

            var assembly = boardContext.Assembly;
            if (assembly == null)
            {
                return result.ToArray();
            }

            var components = assembly.GetComponents(true) as object[];
            if (components == null)
            {
                return result.ToArray();
            }

            // The foreach casts each element to Component2 explicitly, so every element must be
            // one.
            foreach (Component2 swComponent in components)
            {
                using (var model = SolidDocManager.DMApp.GetDocument(swComponent, true))
                {
                    // The document-manager handle is disposed before the component is added to the
                    // result.
                    if (model.GetProperty("Mechatronic Part Type") != "CopperLayer")
                    {
                        continue;
                    }
                }

                result.Add(swComponent);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Turns every region component into a board component, grouped under one type per type ID.
        /// Outline, copper-layer and variant components are skipped. A component with no type ID is
        /// first marked as a free body, which writes its title as the type ID. The first component
        /// of each type creates the type, reads its model data and exports free bodies. Any
        /// exception is rewrapped with the component name. Types come back in the order they were
        /// first seen.
        /// </summary>
        public static List<BoardComponentType> GetBoardComponents(SwBoardContext boardContext, int boardThickness)
		{
			var result = new List<BoardComponentType>();
			// Holds the same types as result; the dictionary gives lookup by ID, while the list
			// keeps the order of first appearance.
			var components = new Dictionary<string, BoardComponentType>();

            var boardRegionComponents = Design.MultiregionHelper.CollectSwAssemblyComponents(boardContext.Assembly);

            foreach (var swAssemblyComponent in boardRegionComponents)
			{
                var swComponent = swAssemblyComponent.Component;
                try
                {
                    if (IsPcbOutlineComponent(swComponent))
                    {
                        continue;
                    }
                    using (var model = SolidDocManager.DMApp.GetDocument(swComponent, true))
                    {
                        if (model.GetProperty("Mechatronic Part Type") == "CopperLayer")
                        {
                            continue;
                        }
                    }

                    string variantName;
                    string variantReference;
                    // A component whose reference parses as a variant is left out; the parsed name
                    // and reference are not used here.
                    if (BoardVariants.VariantNameFromReference(swComponent.ComponentReference, out variantName, out variantReference))
                    {
                        continue;
                    }

                    var boardComponentTypeId = GetBoardComponentTypeId(swComponent);
                    if (string.IsNullOrEmpty(boardComponentTypeId))
                    {
                        MarkNewFree3dBodyPart(swComponent);
                        // Read again because MarkNewFree3dBodyPart has just written the type ID
                        // property to the part file.
                        boardComponentTypeId = GetBoardComponentTypeId(swComponent);
                    }

                    BoardComponentType componentType;
                    if (!components.TryGetValue(boardComponentTypeId, out componentType))
                    {
                        // A new type starts with the default body shape; the part's model data is read into it below.
						componentType = new BoardComponentType {BodyShape = MakeDefaultComponentShape(), Id = boardComponentTypeId};

                        bool free3dBody;
                        RetrieveModelParametersFromPart(componentType, swComponent, out free3dBody);

                        components.Add(boardComponentTypeId, componentType);
                        result.Add(componentType);

                        // Export runs once per type and uses the component that first introduced
                        // the type.
                        if (free3dBody)
                        {
						    Export3dBodyPart(boardContext.ExportedPartsFolderPath, swComponent, componentType);
                        }
                    }

                    var currentBoardComponent = MakeBoardComponentFromSwComponent(boardContext, swAssemblyComponent, componentType,  boardThickness);
                    componentType.Components.Add(currentBoardComponent);

                    // A component with no reference gets the type ID plus the current count of
                    // that type's components. If it is the third one, "T" gives "T_3". The count
                    // includes the component just added.
                    if (string.IsNullOrEmpty(currentBoardComponent.Designator))
                    {
                        int compCount = componentType.Components.Count;
                        string designator = componentType.Id + "_" + compCount.ToString();

                        currentBoardComponent.Designator = designator;
                        currentBoardComponent.Id = designator;

                        // Written back to the assembly so that later runs find the same
                        // designator.
                        swComponent.ComponentReference = designator;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure for one component stops the whole scan, with the component's
                    // Name2 in the message.
                    throw new InformationMessageException($"Exception while process SW component: {(swComponent.Name)}", ex);
                }
            }

			return result;
		}

        /// <summary>
        /// Only the name prefix is checked, ignoring case; the file path and the part's properties
        /// are not looked at.
        /// </summary>
        public static bool IsPcbOutlineComponent(Component2 c)
	    {
	        return c.Name2.StartsWith(BoardOutlineFilePrefix, StringComparison.OrdinalIgnoreCase);
	    }

        /// <summary>
        /// Exports the type's body to an .x_t file next to a .checksum file. Both file names come
        /// from the model display name with illegal path characters removed. The export runs if
        /// either file is missing, or if the stored checksum differs from the hash of the part
        /// file's last-write time. Otherwise the stored hash is reused. In every case the type
        /// records the export path, the extension and the hash.
        /// </summary>
        public static void Export3dBodyPart(string exportedPartsFolderPath, Component2 swComponent, BoardComponentType componentType)
		{
            string exportedFileName = SwDesignUtils.RemoveIllegalPathChars(componentType.BodyShape.ModelData.ModelDisplayName) + FreeBodyExportExtension;
            string exportedFilePath = Path.Combine(exportedPartsFolderPath, exportedFileName);

            string checkSumFileName = SwDesignUtils.RemoveIllegalPathChars(componentType.BodyShape.ModelData.ModelDisplayName) + ".checksum";
            string checkSumFilePath = Path.Combine(exportedPartsFolderPath, checkSumFileName);

            if (!File.Exists(exportedFilePath) || !File.Exists(checkSumFilePath))
            {
                componentType.BodyShape.ModelData.ModelFileHash = DoExport(swComponent, exportedFilePath, checkSumFilePath);
            }
            else
            {
                // The hash comes from the part file's UTC last-write time formatted with the
                // invariant culture, so a new save of the part triggers a new export even if its
                // geometry is unchanged.
                string currentHash = MakeHash(File.GetLastWriteTimeUtc(swComponent.GetPathName()).ToString(CultureInfo.InvariantCulture));
                string loadHash = LoadHashFromFile(checkSumFilePath);
                if (currentHash != loadHash)
                {
                    // deletion is required for SolidWorks to export properly
                    File.Delete(checkSumFilePath);
                    componentType.BodyShape.ModelData.ModelFileHash = DoExport(swComponent, exportedFilePath, checkSumFilePath);
                }
                else
                {
                    componentType.BodyShape.ModelData.ModelFileHash = currentHash;
                }
            }

            componentType.BodyShape.ModelData.ModelFilePath = exportedFilePath;
            componentType.BodyShape.ModelData.ModelFileExtension = FreeBodyExportExtension;
        }

        /// <summary>
        /// Resolves the part and saves it silently to exportedFilePath; the file extension decides
        /// the export format. The checksum is written only after the export, using the same
        /// timestamp hash that Export3dBodyPart compares against.
        /// </summary>
        private static string DoExport(Component2 swComponent, string exportedFilePath, string checkSumFilePath)
        {
            ModelDoc2 modelDoc = EnsureComponentResolved(swComponent);
            int fileError = 0;
            int fileWarning = 0;
            modelDoc.Extension.SaveAs(exportedFilePath, 0, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref fileError, ref fileWarning);
            string currentHash = MakeHash(File.GetLastWriteTimeUtc(swComponent.GetPathName()).ToString(CultureInfo.InvariantCulture));
            SaveHashToFile(checkSumFilePath, currentHash);
            return currentHash;
        }

        /// <summary>
        /// Returns null for an empty path or a missing file, an empty string for an empty file, and
        /// otherwise only the first line.
        /// </summary>
        private static string LoadHashFromFile(string checkSumFileName)
        {
            if (string.IsNullOrEmpty(checkSumFileName))
            {
                return null;
            }

            if (!File.Exists(checkSumFileName))
            {
                return null;
            }

            string[] lines = File.ReadAllLines(checkSumFileName);
            if (lines == null)
            {
                return null;
            }
            if (lines.Length == 0)
            {
                return "";
            }
            return lines[0];
        }

        /// <summary>
        /// Overwrites the checksum file with the hash as its only line.
        /// </summary>
        private static void SaveHashToFile(string checkSumFileName, string hash)
        {
            File.WriteAllLines(checkSumFileName, new[] { hash });
        }

        /// <summary>
        /// Every call builds and composes a new instance just to reach the imported service; the
        /// hash format is whatever CalculateStringHash returns.
        /// </summary>
        private static string MakeHash(string str)
        {
            var self = new SwComponents();
            UiFactory.ComponentCompositionServiceInstance.SatisfyImportsOnce(self);

            return self.hashingService.CalculateStringHash(str);
        }

        /// <summary>
        /// Mark all selected components without a TypeID as free 3D bodies - creates needed property
        /// </summary>
        /// <param name="swComponent"></param>
        private static void MarkNewFree3dBodyPart(Component2 swComponent)
        {
            // Get active document (resolve lightweight document)
            ModelDoc2 swModelDoc = EnsureComponentResolved(swComponent);
            // Without a resolved document the properties cannot be written, so this case throws
            // instead of returning.
            if (swModelDoc == null)
            {
                throw new InformationMessageException($"Failed to open component part: {swComponent.Name2}");
            }

            // Path and title are taken before CloseDoc, because the document object is not used
            // after it is closed.
            string modelPath = swModelDoc.GetPathName();
            string modelName = swModelDoc.GetTitle();

            // Set the properties
            CustomPropertyManager customPropMgr = swModelDoc.Extension.CustomPropertyManager[""];
            customPropMgr.Add2("Mechatronic Part Type", (int)swCustomInfoType_e.swCustomInfoText,
                "Component");
            // The part's title becomes its type ID, so every untyped part file with a different
            // title becomes a separate type.
            customPropMgr.Add2("Mechatronic Component Type ID", (int)swCustomInfoType_e.swCustomInfoText, modelName);
            customPropMgr.Add2("Mechatronic Model Display Name", (int)swCustomInfoType_e.swCustomInfoText, modelName);
            customPropMgr.Add2("Mechatronic Model Is Free 3d Body", (int)swCustomInfoType_e.swCustomInfoText, "true");
            customPropMgr.Add2("Mechatronic Model ID on Server", (int)swCustomInfoType_e.swCustomInfoText, "");

            swModelDoc.Save2(true);

            // Close the document
            SwHostingService.SwHostApp.CloseDoc(modelName);

            using (var model = SolidDocManager.DMApp.GetDocument(modelPath, true, false))
            {
                // If the saved file already has any properties, the method is done; the second
                // write below runs only when none are found.
                if (model.GetProperties(false).Length != 0)
                {
                    return;
                }
            }
            // Open the document silently
            swModelDoc = SwHostingService.SwHostApp.OpenDoc(modelPath, (int)swDocumentTypes_e.swDocPART,
                (int)(swOpenDocOptions_e.swOpenDocOptions_Silent | swOpenDocOptions_e.swOpenDocOptions_LoadLightweight),
                "")?.UnsafeObject;
            if (swModelDoc != null)
            {
                SwDocumentService.SetDocumentCustomProperty(swModelDoc, "Mechatronic Part Type", "Component");
                SwDocumentService.SetDocumentCustomProperty(swModelDoc, "Mechatronic Component Type ID", modelName);
                SwDocumentService.SetDocumentCustomProperty(swModelDoc, "Mechatronic Model Display Name", modelName);
                SwDocumentService.SetDocumentCustomProperty(swModelDoc, "Mechatronic Model Is Free 3d Body", "true");
                SwDocumentService.SetDocumentCustomProperty(swModelDoc, "Mechatronic Model ID on Server", "");

                int warnings = 0;
                int errors = 0;
                swModelDoc.Extension.SaveAs(modelPath, 0,
                    (int)swSaveAsOptions_e.swSaveAsOptions_Silent,
                    null, ref errors, ref warnings);

                // Close silently in the end
                SwHostingService.SwHostApp.CloseDoc(modelName);
            }
            else
            {
                // Both the property write and the reopen have failed at this point, so the
                // caller's scan stops with this message.
                throw new InformationMessageException($"Failed to open: {modelPath}");
            }
        }

        /// <summary>
        /// Reads the ID through the document manager; callers treat null and empty the same, as no
        /// type.
        /// </summary>
        public static string GetBoardComponentTypeId(Component2 swComponent)
        {
            using (var model = SolidDocManager.DMApp.GetDocument(swComponent, true))
            {
                return model.GetProperty("Mechatronic Component Type ID");
            }
        }

        /// <summary>
        /// Overload for the object arrays returned by GetComponents; any element that is not a
        /// Component2 is not an outline.
        /// </summary>
        private static bool IsPcbOutlineComponent(object c)
        {
            var component = c as Component2;
            if (component == null)
            {
                return false;
            }
            return IsPcbOutlineComponent(component);
        }

        private static bool IsCopperAssembly(Component2 c)
        {
            //It doesn't matter if the assembly is `lite` or `resolved`.
            string componentFileName = Path.GetFileName(c.GetPathName());
            // Ordinal comparison, so this prefix check is case-sensitive, unlike the outline name
            // check.
            return componentFileName.StartsWith(CopperAssemblyFilePrefix, StringComparison.Ordinal);
        }

        /// <summary>
        /// A component is selectable only if it is a Component2 that is neither the board outline
        /// nor a copper-layer assembly.
        /// </summary>
        private static bool IsSelectableComponent(object c)
        {
            var component = c as Component2;
            if (component == null)
            {
                return false;
            }
            return !IsPcbOutlineComponent(component) && !IsCopperAssembly(component);
        }

        /// <summary>
        /// Replaces the type's ModelData with a new object built from three part properties.
        /// Anything set on it earlier is lost, and Export3dBodyPart later overwrites the hash and
        /// file fields for free bodies. Only parts that are not free bodies copy their full
        /// property set into componentType.Properties.
        /// </summary>
        public static void RetrieveModelParametersFromPart(BoardComponentType componentType, Component2 swComponent, out bool free3dBody)
        {
            using (var model = SolidDocManager.DMApp.GetDocument(swComponent, true))
            {
                componentType.BodyShape.ModelData = new Board3dBodyModelData
                {
                    ModelDisplayName = model.GetProperty("Mechatronic Model Display Name"),
                    ModelIdOnServer = model.GetProperty("Mechatronic Model ID on Server"),
                    ModelFileHash = model.GetProperty("Mechatronic Model File Hash")
                };

                if (string.IsNullOrEmpty(componentType.BodyShape.ModelData.ModelFileHash))
                {
                    // special case: this property name is used in older designs, kept for backward compatibility
                    componentType.BodyShape.ModelData.ModelFileHash = model.GetProperty("Mechatronic Model Model File Hash");
                }

                free3dBody = IsFree3DBodyPart(swComponent);
                if (!free3dBody)
                {
                    // The true argument is passed to the document manager's property read; the
                    // result replaces the type's whole property collection.
                    componentType.Properties = model.GetProperties(true);
                }
            }
        }

        public static void RemoveSwComponentsFromAssembly(AssemblyDoc assembly, Component2[] components)
        {
            // The feature tree is turned off while the components are deleted and back on in finally.
            (assembly as ModelDoc2).FeatureManager.EnableFeatureTree = false;
            try
            {
                ((ModelDoc2)assembly).ClearSelection2(true);
                // Each component is selected alone, because append is false, and deleted before
                // the next one is selected.
                foreach (var component in components)
                {
                    component.Select4(false, null, false);
                    ((ModelDoc2)assembly).Extension.DeleteSelection2(3);
                }

            }
            finally
            {
                (assembly as ModelDoc2).FeatureManager.EnableFeatureTree = true;
            }
        }

        /// <summary>
        /// Returns a square centred on the origin with corners at plus or minus 800000 in X and Y
        /// and the same value as height. GetBoardComponents gives this shape to every new type and
        /// then fills in only its ModelData.
        /// </summary>
        public static ComponentBodyShape MakeDefaultComponentShape()
        {
            const int d_10mm = 800000;

            return new ComponentBodyShape
            {
                Shape = new PolylineShape
                {
                    Points = new[]
                    {
                        new BoardPoint(-d_10mm, -d_10mm, 0),
                        new BoardPoint( d_10mm, -d_10mm, 0),
                        new BoardPoint( d_10mm,  d_10mm, 0),
                        new BoardPoint(-d_10mm,  d_10mm, 0)
                    }
                },
                Height = d_10mm
            };
        }

        /// <summary>
        /// Returns the document-level custom property names that do not start with "Mechatronic",
        /// ignoring case; non-string entries are dropped by OfType.
        /// </summary>
        private static string[] GetComponentTypePropertyNames(ModelDoc2 componentPartModelDoc)
        {
            var propertyManager = componentPartModelDoc.Extension.CustomPropertyManager[""];

            return ((object[]) propertyManager.GetNames())
                .OfType<string>()
                .Where(x => !x.StartsWith("Mechatronic", StringComparison.OrdinalIgnoreCase))
                .ToArray();
        }

        /// <summary>
        /// For an assembly titled "Board1.SLDASM" this gives "BoardOutline_Board1.sldprt";
        /// everything after the last dot of the title is removed.
        /// </summary>
        public static string GetBoardOutlineFileName(ModelDoc2 assemblyDoc)
        {
            return BoardOutlineFilePrefix + "_" +
                   System.IO.Path.GetFileNameWithoutExtension(assemblyDoc.GetTitle()) + ".sldprt";
        }

        /// <summary>
        /// Reads the component's transform array: the first nine elements hold rotation and
        /// elements 9 to 11 hold translation. Free bodies get full Euler angles. Other parts get
        /// only Y and Z angles from arccosines, each signed by another matrix element. For the
        /// identity matrix, element 8 equals 1 and element 4 equals 1, so both angles are 0, the
        /// component counts as on top, and its board rotation is 0.
        /// </summary>
        public static BoardObjectPlacementData GetComponentPlacement(Component2 swComponent, SwBoardZRange boardZRange)
        {
            // This flag is needed to interpret component placement data correctly.
            bool isFree3DBody = IsFree3DBodyPart(swComponent);

            // Retrieving value of SolidWorks component position.
            var swComponentMathTransform = swComponent.Transform;
            var swComponentMathTransformArray =
                (double[]) swComponentMathTransform.ArrayData;

            // Translations are in SolidWorks units; GetBoardLocationFromWorldTransform converts
            // them to board units.
            double x = swComponentMathTransformArray[9];
            double y = swComponentMathTransformArray[10];
            double z = swComponentMathTransformArray[11];

            var rotMatrix = new DoubleMatrix(3);
            rotMatrix[0, 0] = swComponentMathTransformArray[0]; // X axis x
            rotMatrix[1, 0] = swComponentMathTransformArray[1]; // X axis y
            rotMatrix[2, 0] = swComponentMathTransformArray[2]; // X axis z
            rotMatrix[0, 1] = swComponentMathTransformArray[3]; // Y axis x
            rotMatrix[1, 1] = swComponentMathTransformArray[4]; // Y axis y
            rotMatrix[2, 1] = swComponentMathTransformArray[5]; // Y axis z
            rotMatrix[0, 2] = swComponentMathTransformArray[6]; // Z axis x
            rotMatrix[1, 2] = swComponentMathTransformArray[7]; // Z axis y
            rotMatrix[2, 2] = swComponentMathTransformArray[8]; // Z axis z

            double rotx, roty, rotz;
            // FreeRotationFromMatrix normalizes the array in place, but rotMatrix has already been
            // filled from the raw values by then.
            if (isFree3DBody)
            {
                FreeRotationFromMatrix(out rotx, out roty, out rotz, swComponentMathTransformArray);
            }
            else
            {
                rotx = 0;
                // Element 8 of -1, as on a part flipped to the bottom, gives 180 degrees; the sign
                // comes from element 2.
                roty = MathUtilities.RadiansToDegrees(Math.Acos(rotMatrix[2, 2])) *
                           ((rotMatrix[2, 0] < 0) ? -1 : 1);
                // Element 4 of 0 with element 3 below 0 gives -90 degrees, which becomes a board
                // rotation of 90 after the negation.
                rotz = MathUtilities.RadiansToDegrees(Math.Acos(rotMatrix[1, 1])) *
                           ((rotMatrix[0, 1] < 0) ? -1 : 1);
            }

            var swWorldTransform = new SwWorldTransform
            {
                TranslationX = x, TranslationY = y, TranslationZ = z,
                RotationX = rotx, RotationY = roty, RotationZ = rotz
            };

            return GetBoardLocationFromWorldTransform(swWorldTransform, isFree3DBody, boardZRange);
        }

        /// <summary>
        /// Retrieving X and Y location of the body.
        /// </summary>
        public static Tuple<double, double> ComponentLocation2d(double[] matrixData)
        {
            double x = matrixData[9];
            double y = matrixData[10];

            return new Tuple<double, double>(x, y);
        }

        /// <summary>
        /// Retrieving body rotation in radians and its placement on board.
        /// </summary>
        public static void ComponentRotationRadians(double[] matrixData, out double rotation, out BoardComponentPlacement placement)
        {
            double alpha = Math.Acos(matrixData[8]) * ((matrixData[2] < 0) ? -1 : 1);
            double theta = Math.Acos(matrixData[4]) * ((matrixData[3] < 0) ? -1 : 1);

            rotation = -theta;
            placement = MathUtilities.AreClose(alpha, 0, 1e-5) ? BoardComponentPlacement.Top : BoardComponentPlacement.Bottom;

            if (placement == BoardComponentPlacement.Bottom)
            {
				rotation = rotation - Math.PI;
            }
        }

        /// <summary>
        /// Normalizes the rotation rows in place, then extracts angles in degrees. When element 2
        /// is within 1e-6 of plus or minus 1, Y is fixed at plus or minus 90, Z is set to 0, and X
        /// takes the whole remaining rotation. Otherwise Y is asin of element 2, X is atan2 of
        /// minus element 5 and element 8, and Z is the negated atan2 of minus element 1 and element
        /// 0. The identity matrix gives 0 for all three.
        /// </summary>
        private static void FreeRotationFromMatrix(out double rotationX, out double rotationY, out double rotationZ, double[] matrix)
        {
            NormalizeSwMatrix(matrix);

            // http://planning.cs.uiuc.edu/node103.html Equation 3.65
            if (matrix[2] > 0.999999)
            {
                rotationY = 90.0; // +PI/2
                rotationX = MathUtilities.RadiansToDegrees(Math.Atan2(matrix[3], matrix[4]));
                rotationZ = 0.0;
            }
            else if (matrix[2] < -0.999999)
            {
                rotationY = -90.0; // -PI/2
                rotationX = MathUtilities.RadiansToDegrees(-Math.Atan2(matrix[3], matrix[4]));
                rotationZ = 0.0;
            }
            else
            {
                rotationY = MathUtilities.RadiansToDegrees(Math.Asin(matrix[2]));
                rotationX = MathUtilities.RadiansToDegrees(Math.Atan2(-matrix[5], matrix[8]));
                rotationZ = MathUtilities.RadiansToDegrees(-Math.Atan2(-matrix[1], matrix[0]));
            }
        }

        /// <summary>
        /// Scales each group of three rotation elements to unit length, then clamps each element
        /// into -1 to 1 so that asin and acos get valid inputs. A row of all zeros divides zero by
        /// zero, and the resulting NaN passes through the clamp.
        /// </summary>
        private static void NormalizeSwMatrix(double[] matrix)
        {
            // Normalization required because SolidWorks uses scaling in their transform data as well

            double xRowLength = Math.Sqrt(matrix[0] * matrix[0] + matrix[1] * matrix[1] + matrix[2] * matrix[2]);
            matrix[0] = SafeLimitIdentity(matrix[0] / xRowLength);
            matrix[1] = SafeLimitIdentity(matrix[1] / xRowLength);
            matrix[2] = SafeLimitIdentity(matrix[2] / xRowLength);

            double yRowLength = Math.Sqrt(matrix[3] * matrix[3] + matrix[4] * matrix[4] + matrix[5] * matrix[5]);
            matrix[3] = SafeLimitIdentity(matrix[3] / yRowLength);
            matrix[4] = SafeLimitIdentity(matrix[4] / yRowLength);
            matrix[5] = SafeLimitIdentity(matrix[5] / yRowLength);

            double zRowLength = Math.Sqrt(matrix[6] * matrix[6] + matrix[7] * matrix[7] + matrix[8] * matrix[8]);
            matrix[6] = SafeLimitIdentity(matrix[6] / zRowLength);
            matrix[7] = SafeLimitIdentity(matrix[7] / zRowLength);
            matrix[8] = SafeLimitIdentity(matrix[8] / zRowLength);
        }

        /// <summary>
        /// Clamps a value into -1 to 1; for example, 1.0000001 becomes 1 and -0.5 stays -0.5.
        /// </summary>
        private static double SafeLimitIdentity(double arg)
        {
            if (arg >= 1)
            {
                return 1;
            }
            if (arg <= -1)
            {
                return -1;
            }
            return arg;
        }

        /// <summary>
        /// Converts X and Y to board units with Z set to 0. Free bodies are always on top: their
        /// standoff is the raw converted Z, X and Y angles are negated, and Z is kept. Other parts
        /// are on the bottom unless RotationY is within 1e-5 of 0, take the negated Z angle minus
        /// 180 when on the bottom, and measure standoff from that side's board surface. A RotationZ
        /// of 90 on the bottom gives -270.
        /// </summary>
        private static BoardObjectPlacementData GetBoardLocationFromWorldTransform(SwWorldTransform transform, bool isFree3DBody, SwBoardZRange boardZRange)
        {
            var placementData = new BoardObjectPlacementData
            {
                Location = new BoardPoint(SwUnitConverter.SwToPcb(transform.TranslationX),
                                          SwUnitConverter.SwToPcb(transform.TranslationY), 0)
            };

            if (isFree3DBody)
            {
                placementData.Placement = BoardComponentPlacement.Top;
                placementData.Free3DBody_StandoffHeight = SwUnitConverter.SwToPcb(transform.TranslationZ);
                placementData.Free3DBody_RotationX = -transform.RotationX;
                placementData.Free3DBody_RotationY = -transform.RotationY;
                placementData.Free3DBody_RotationZ = transform.RotationZ;
            }
            else
            {
                placementData.Rotation = -transform.RotationZ;
				placementData.Placement = MathUtilities.AreClose(transform.RotationY, 0, 1e-5) ? BoardComponentPlacement.Top : BoardComponentPlacement.Bottom;

                if (placementData.Placement == BoardComponentPlacement.Bottom)
                {
                    placementData.Rotation = placementData.Rotation - 180.0;
                }

                // The standoff is measured from the surface on the part's own side: ZBottom for
                // bottom parts and ZTop for top parts.
                double zBoardZero = (placementData.Placement == BoardComponentPlacement.Bottom)
                        ? boardZRange.ZBottom
                        : boardZRange.ZTop;

                placementData.Free3DBody_StandoffHeight = SwUnitConverter.SwToPcb(transform.TranslationZ - zBoardZero);
            }

            // The depth passed to Buried is measured into the board from the placement side. On
            // top it is ZTop minus Z, so a part sitting exactly at ZTop gives 0; on the bottom it
            // is Z minus ZBottom.
            switch (placementData.Placement)
            {
                case BoardComponentPlacement.Top:
                    placementData.Location = placementData.Location.Buried(SwUnitConverter.SwToPcb(boardZRange.ZTop - transform.TranslationZ));
                    break;
                case BoardComponentPlacement.Bottom:
                    placementData.Location = placementData.Location.Buried(SwUnitConverter.SwToPcb(transform.TranslationZ - boardZRange.ZBottom));
                    break;
            }

            return placementData;
        }
    }
}
