/*
 * Turns a SolidWorks assembly that models a circuit board into board data. It finds the board
 * outline part, collects copper layer components, and groups parts marked "Component" by their
 * type ID into BoardComponentType entries, with one BoardComponent per instance. Each scan
 * resolves components through EnsureComponentResolved before reading custom properties from their
 * model documents. Placement comes from each component's transform: the rotation matrix becomes
 * angles, which are then mapped to board location, side, rotation and standoff height.
 * TryFindBoardOutlinePart fills BoardContext.BoardOutlinePart, which CloseOpenParts later saves
 * and closes.
 */
namespace Melnotro.Designer.Mechatronic.SolidWorks
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    using Melnotro.Designer.Mechatronic.Contracts;

    using LinearAlgebra.Matricies;

    using global::SolidWorks.Interop.sldworks;
    using global::SolidWorks.Interop.swconst;

    /// <summary>
    /// Holds only static helpers and no instance state, so all shared state lives in the
    /// BoardContext passed in.
    /// </summary>
    internal class SwComponents
    {
        /// <summary>
        /// Used both to build the outline file name and to match outline parts by title,
        /// case-insensitively.
        /// </summary>
        private const string BoardOutlineFilePrefix = "BoardOutline";

        ///<summary> If component is not resolved, component will be unresolved again after obtaining its modelDoc. Quote from API Help: "This method resolves the specified suppressed component, unless you try to resolve it from SolidWorks PDM Professional"</summary>
        public static ModelDoc2 EnsureComponentResolved(Component2 component)
        {
            var modelDoc = (ModelDoc2) component.GetModelDoc2();
            // A null model document means the component is not loaded, so it is set fully resolved
            // to make its document available.
            if (modelDoc == null)
            {
                component.SetSuppression2((int) swComponentSuppressionState_e.swComponentFullyResolved);
            }

            // Read again so that a component resolved just above returns its newly loaded
            // document.
            modelDoc = (ModelDoc2)component.GetModelDoc2();
            return modelDoc;
        }


        public static void TryFindBoardOutlinePart(BoardContext context)
        {
            var assembly = context.Assembly;
            // Both fields are cleared first, so a search that finds nothing leaves them null
            // rather than holding a previous result.
            context.BoardOutlinePart = null;
            context.BoardOutlineComponent = null;
            if (assembly == null)
            {
                return;
            }

            // With true, only top-level components are returned, so parts nested inside
            // subassemblies are not visited.
            var allComponents = assembly.GetComponents(true);
            if (allComponents == null)
            {
                return;
            }

            foreach (Component2 component in ((IEnumerable)allComponents))
            {
                try
                {
                    var modelDoc = EnsureComponentResolved(component);

                    var name = System.IO.Path.GetFileNameWithoutExtension(modelDoc.GetTitle());
                    // Matches the expected outline name without extension or any title starting
                    // with the prefix, ignoring case; for assembly "Main" the expected name is
                    // "BoardOutline_Main". The first match wins and ends the loop.
                    if (name == System.IO.Path.GetFileNameWithoutExtension(GetBoardOutlineFileName(context)) || name.StartsWith(BoardOutlineFilePrefix, StringComparison.OrdinalIgnoreCase))
                    {
                        int erroc = 0;
                        // Activating the part and then the assembly again leaves the assembly as
                        // the active document.
                        SwHostingService.HostApp.ActivateDoc3(modelDoc.GetPathName(), true, 0, ref erroc);
                        SwHostingService.HostApp.ActivateDoc3(((ModelDoc2)assembly).GetPathName(), true, 0, ref erroc);

                        context.BoardOutlinePart = (PartDoc)modelDoc;
                        context.BoardOutlineComponent = component;
                        break;
                    }
                }
                catch (Exception e)
                {
                    // Any failure stops the whole scan and is rethrown with the component name so
                    // the user can see which component failed.
                    throw new InformationMessageException(
                        "Exception while process SW component " + component.Name, e);
                }
            }
        }


        /// <summary>
        /// Builds one board instance from a SolidWorks component. Callers in this class resolve the
        /// component first, since its model document is read here without resolving.
        /// </summary>
        public static BoardComponent MakeBoardComponentFromSwComponent(Component2 swComponent, BoardComponentType componentType, int boardThickness)
        {
            var boardObject = (ModelDoc2)swComponent.GetModelDoc2();
            // Only the exact, case-sensitive value "true" marks a free 3D body.
            var isFree3dBody = SwDocumentService.GetDocumentCustomProperty(boardObject, "IsFree3dBody") == "true";

            var placement = SwComponents.GetComponentPlacement(swComponent, isFree3dBody, boardThickness);

            // The Id for a free body is the reference alone; otherwise the type ID is prefixed, so
            // type "T1" with reference "R5" gives "T1_R5".
            BoardComponent board3dComponent = new BoardComponent
            {
                ComponentType = componentType,
                Designator = swComponent.ComponentReference,
                Id =
                    isFree3dBody
                        ? swComponent.ComponentReference
                        : componentType.Id + "_" + swComponent.ComponentReference,
                IsFree3DBody = isFree3dBody,
                Location = placement.Location,
                Rotation = placement.Rotation,
                Placement = placement.Placement,
                Free3DBody_RotationX = placement.Free3DBody_RotationX,
                Free3DBody_RotationY = placement.Free3DBody_RotationY,
                Free3DBody_RotationZ = placement.Free3DBody_RotationZ,
                Free3DBody_StandoffHeight = placement.Free3DBody_StandoffHeight
            };

            return board3dComponent;
        }


        /// <summary>
        /// Does nothing when no outline part was found; otherwise saves it under the outline file
        /// name in the board folder and then closes it by title.
        /// </summary>
        public static void CloseOpenParts(BoardContext boardContext)
        {
            var modelDoc2 = (ModelDoc2)boardContext.BoardOutlinePart;
            if (modelDoc2 != null)
            {
                modelDoc2.SaveAs(System.IO.Path.Combine(boardContext.BoardFolderPath, GetBoardOutlineFileName(boardContext)));
                SwHostingService.HostApp.CloseDoc(modelDoc2.GetTitle());
            }
        }


        /// <summary>
        /// Deletes every custom property whose name does not start with "Mechatronic", using the
        /// same name filter as GetComponentTypeProperties, so Mechatronic properties are kept.
        /// </summary>
        public static void ClearComponentTypeProperties(ModelDoc2 componentPartModelDoc)
        {
            CustomPropertyManager modelDocCustomPropertyManager = componentPartModelDoc.Extension.CustomPropertyManager[""];
            string[] componentTypePropertyNames = GetComponentTypePropertyNames(componentPartModelDoc);
            foreach (var propName in componentTypePropertyNames)
            {
                modelDocCustomPropertyManager.Delete(propName);
            }
        }


        /// <summary>
        /// Returns an empty array when there is no assembly or no components. Failures here
        /// propagate unwrapped, unlike the other scans.
        /// </summary>
        public static Component2[] GetCopperLayersSwComponents(BoardContext boardContext)
        {
            var copperLayers = new List<Component2>();
            var assembly = boardContext.Assembly;
            if (assembly == null)
            {
                return copperLayers.ToArray();
            }

            var allComponents = assembly.GetComponents(true);
            if (allComponents == null)
            {
                return copperLayers.ToArray();
            }

            foreach (Component2 component in ((IEnumerable)allComponents))
            {
                var modelDoc = EnsureComponentResolved(component);
                var componentPartTypeName = SwDocumentService.GetDocumentCustomProperty(modelDoc, "Mechatronic Part Type");
                // The comparison is exact and case-sensitive.
                if (componentPartTypeName == "CopperLayer")
                {
                    copperLayers.Add(component);
                }
            }

            return copperLayers.ToArray();
        }


        /// <summary>
        /// Groups top-level "Component" parts by their type ID. Each type carries its instances in
        /// Components, and the type list follows the order in which IDs are first met.
        /// </summary>
        public static List<BoardComponentType> GetBoardComponents(BoardContext boardContext, int boardThickness)
        {
            var boardComponentTypes = new List<BoardComponentType>();
            var assembly = boardContext.Assembly;
            if (assembly == null)
            {
                return boardComponentTypes;
            }

            var allComponents = assembly.GetComponents(true);
            if (allComponents == null)
            {
                return boardComponentTypes;
            }

            // Both maps are keyed by type ID; the first finds an existing type, and the second
            // records the part document for the index stored at the end.
            var componentTypesIds = new Dictionary<string, BoardComponentType>();
            var componentModelDocs = new Dictionary<string, ModelDoc2>();

            foreach (Component2 swComponent in ((IEnumerable)allComponents))
            {
                try
                {
                    var modelDoc = EnsureComponentResolved(swComponent);

                    var componentPartTypeName = SwDocumentService.GetDocumentCustomProperty(modelDoc, "Mechatronic Part Type");
                    // Outline, copper layer and unmarked parts are skipped here.
                    if (componentPartTypeName != "Component")
                    {
                        continue;
                    }

                    var componentId = SwDocumentService.GetDocumentCustomProperty(modelDoc, "Mechatronic Component Type ID");
                    // A component part without a type ID is ignored entirely, so it produces
                    // neither a type nor an instance.
                    if (string.IsNullOrEmpty(componentId))
                    {
                        continue;
                    }

                    BoardComponentType boardComponentType;
                    // Only the first instance of an ID builds the type, including shape, model
                    // data and properties from its document. Later instances reuse it, so three
                    // instances sharing one ID give one type with three components.
                    if (!componentTypesIds.TryGetValue(componentId, out boardComponentType))
                    {
                        boardComponentType = new BoardComponentType { BodyShape = GetComponentShape(boardContext, modelDoc), Id = componentId };

                        var modelDisplayName = SwDocumentService.GetDocumentCustomProperty(modelDoc, "Mechatronic Model Display Name");
                        var modelIdOnServer = SwDocumentService.GetDocumentCustomProperty(modelDoc, "Mechatronic Model ID on Server");
                        var modelFileHash = SwDocumentService.GetDocumentCustomProperty(modelDoc, "Mechatronic Model Model File Hash");

                        boardComponentType.BodyShape.ModelData = new Board3dBodyModelData
                        {
                            ModelDisplayName = modelDisplayName,
                            ModelIdOnServer = modelIdOnServer,
                            ModelFileHash = modelFileHash
                        };

                        boardComponentType.Properties = GetComponentTypeProperties(modelDoc);

                        componentTypesIds.Add(componentId, boardComponentType);
                        boardComponentTypes.Add(boardComponentType);
                        componentModelDocs.Add(componentId, modelDoc);
                    }

                    // Every instance, the first included, becomes a component of its type.
                    var board3dComponent = MakeBoardComponentFromSwComponent(swComponent, boardComponentType, boardThickness);
                    boardComponentType.Components.Add(board3dComponent);
                }
                catch (Exception e)
                {
                    throw new InformationMessageException("Exception while process SW component: " + swComponent.Name, e);
                }
            }

            // Replaced only when the loop finishes; the early returns above leave any earlier
            // index in place.
            boardContext.ComponentTypePartsIndex = componentModelDocs;
            return boardComponentTypes;
        }


        /// <summary>
        /// Deletes the components one at a time, with absorbed features and children removed along
        /// with each one.
        /// </summary>
        public static void RemoveSwComponentsFromAssembly(AssemblyDoc assembly, Component2[] components)
        {
            foreach (Component2 component in components)
            {
                // Passing false replaces the current selection, so each delete acts on this
                // component alone.
                component.Select4(false, null, false);
                ((ModelDoc2)assembly).Extension.DeleteSelection2((int)(swDeleteSelectionOptions_e.swDelete_Absorbed | swDeleteSelectionOptions_e.swDelete_Children));
            }
        }


        /// <summary>
        /// Gives every part the same fixed square centred on the origin, with half-side and height
        /// both 800000, whatever the document holds.
        /// </summary>
        private static ComponentBodyShape GetComponentShape(BoardContext boardContext, ModelDoc2 componentPartModelDoc)
        {
            var size = 800000;

            var componentShape = new ComponentBodyShape
            {
                Shape = new PolylineShape
                {
                    Points =
                        new[]
                        {
                            new BoardPoint(-size, -size), new BoardPoint(size, -size),
                            new BoardPoint(size, size), new BoardPoint(-size, size)
                        }
                },
                Height = size
            };
            return componentShape;
        }


        private static string[] GetComponentTypePropertyNames(ModelDoc2 componentPartModelDoc)
        {
            CustomPropertyManager modelDocCustomPropertyManager = componentPartModelDoc.Extension.CustomPropertyManager[""];
            // Names come back as an object array and only string entries are kept.
            var modelDocPropertyNames = (object[])modelDocCustomPropertyManager.GetNames();

            // Names are matched by prefix ignoring case, so "mechatronic x" is filtered out as
            // well.
            return modelDocPropertyNames.OfType<string>().Where(x => !x.StartsWith("Mechatronic", StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        /// <summary>
        /// Returns Tuple{propertyName, propertyValue}[]
        /// </summary>
        public static Tuple<string, string>[] GetComponentTypeProperties(ModelDoc2 componentPartModelDoc)
        {
            // Values are read one name at a time, keeping the order the names were returned in.
            CustomPropertyManager modelDocCustomPropertyManager = componentPartModelDoc.Extension.CustomPropertyManager[""];
            string[] componentTypePropertyNames = GetComponentTypePropertyNames(componentPartModelDoc);

            var properties = new List<Tuple<string, string>>(componentTypePropertyNames.Length);

            foreach (var propName in componentTypePropertyNames)
            {
                properties.Add(new Tuple<string, string>(propName, modelDocCustomPropertyManager.Get(propName)));
            }

            return properties.ToArray();
        }


        public static string GetBoardOutlineFileName(BoardContext boardContext)
        {
            // For an assembly titled "Main.SLDASM" this gives "BoardOutline_Main.sldprt".
            return BoardOutlineFilePrefix + "_" + System.IO.Path.GetFileNameWithoutExtension(((ModelDoc2)boardContext.Assembly).GetTitle()) + ".sldprt";
        }


        // NOTE: SW is Right-Handed Coordinate system
        public static BoardObjectPlacementData GetComponentPlacement(Component2 swComponent, bool isFree3dBody, int boardThickness)
        {
            // ArrayData holds nine rotation entries first, then the X, Y and Z translation at
            // indices 9 to 11.
            var swTransform = swComponent.Transform as MathTransform;
            var arrayData = (double[])swTransform.ArrayData;

            var translationX = arrayData[9];
            var translationY = arrayData[10];
            var translationZ = arrayData[11];

            var matrix = new DoubleMatrix(3);

            // Each group of three entries fills one column, so matrix[r, c] is arrayData[3c + r];
            // for example arrayData[3] goes to matrix[0, 1].
            matrix[0, 0] = arrayData[0];
            matrix[1, 0] = arrayData[1];
            matrix[2, 0] = arrayData[2];

            matrix[0, 1] = arrayData[3];
            matrix[1, 1] = arrayData[4];
            matrix[2, 1] = arrayData[5];

            matrix[0, 2] = arrayData[6];
            matrix[1, 2] = arrayData[7];
            matrix[2, 2] = arrayData[8];

            double rotationX;
            double rotationY;
            double rotationZ;

            if (isFree3dBody)
            {
                // Free bodies get full X, Y and Z angles from the matrix; the identity matrix
                // gives 0, 0 and 0.
                rotationX = MathUtilities.RadiansToDegrees(Math.Atan2(matrix[1, 2], matrix[2, 2]));
                rotationY = MathUtilities.RadiansToDegrees(Math.Atan2(
                    /*-sin*/ -(matrix[0, 2]),
                    Math.Sqrt(matrix[1, 2] * matrix[1, 2] + matrix[2, 2] * matrix[2, 2])));
                rotationZ = MathUtilities.RadiansToDegrees(Math.Atan2(matrix[0, 1], matrix[0, 0]));
            }
            else
            {
                rotationX = 0;
                // Other components get only Y and Z. Acos gives 0 to 180 degrees and the sign of
                // another entry extends this to negative angles; a part flipped about Y has
                // matrix[2, 2] = -1, giving 180.
                rotationY = MathUtilities.RadiansToDegrees(Math.Acos(matrix[2, 2])) * ((matrix[2, 0] < 0) ? -1 : 1);
                rotationZ = MathUtilities.RadiansToDegrees(Math.Acos(matrix[1, 1])) * ((matrix[0, 1] < 0) ? -1 : 1);
            }

            var swWorldTransform = new SwWorldTransform { TranslationX = translationX, TranslationY = translationY, TranslationZ = translationZ, RotationX = rotationX, RotationY = rotationY, RotationZ = rotationZ };

            var placement = GetBoardLocationFromWorldTransform(swWorldTransform, isFree3dBody, boardThickness);
            return placement;
        }


        /// <summary>
        /// NOTE: SW is Right-Handed Coordinate system
        /// </summary>
        private static BoardObjectPlacementData GetBoardLocationFromWorldTransform(SwWorldTransform transform, bool isFree3DBody, int boardThickness)
        {
            // Only X and Y go into the board location; Z is used below for side and standoff
            // height.
            var placementData = new BoardObjectPlacementData()
            {
                Location = new BoardPoint(
                    SwUnitConverter.SwToPcb(transform.TranslationX),
                    SwUnitConverter.SwToPcb(transform.TranslationY))
            };

            if (isFree3DBody)
            {
                // A free body whose origin is at or below Z = 0 counts as bottom side.
                placementData.Placement = transform.TranslationZ <= 0 ? BoardComponentPlacement.BottomSide : BoardComponentPlacement.TopSide;

                // X and Y are negated and Z kept; bottom-side bodies then have 180 subtracted from
                // both Z and Y.
                placementData.Free3DBody_RotationX = -transform.RotationX;
                placementData.Free3DBody_RotationY = -transform.RotationY;
                placementData.Free3DBody_RotationZ = transform.RotationZ;
                if (placementData.Placement == BoardComponentPlacement.BottomSide)
                {
                    placementData.Free3DBody_RotationZ -= 180;
                    placementData.Free3DBody_RotationY -= 180;
                }
            }
            else
            {
                placementData.Rotation = -transform.RotationZ;
                // Any Y rotation beyond 0.00001 degrees of zero puts the part on the bottom; with
                // RotationZ 90 and RotationY 180 the rotation becomes -90 - 180 = -270.
                placementData.Placement = MathUtilities.AreClose(transform.RotationY, 0, epsilon: 0.00001) ? BoardComponentPlacement.TopSide : BoardComponentPlacement.BottomSide;
                if (placementData.Placement == BoardComponentPlacement.BottomSide)
                {
                    placementData.Rotation -= 180;
                }
            }

            // Computed for both kinds of component, from the Z translation in the same units that
            // SwToPcb returns.
            placementData.Free3DBody_StandoffHeight = SwUnitConverter.SwToPcb(transform.TranslationZ);

            if (placementData.Placement == BoardComponentPlacement.TopSide)
            {
                // On the top side the height is measured from the board top surface, so a Z equal
                // to boardThickness gives 0. Bottom-side values stay as converted.
                placementData.Free3DBody_StandoffHeight -= boardThickness;
            }

            return placementData;
        }
    }
}
