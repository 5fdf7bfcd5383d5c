/*
 * Produces SolidWorks part documents for board component types and adds extruded features to
 * parts. OpenComponentModelPart reuses a part saved in the parts folder, or else calls
 * ImportComponentModelIntoPart, which calls Import3dModelIntoPart. That method reuses the target
 * part when its stored model file hash matches, or else converts the 3D model file into a part, or
 * else extrudes the component's outline into a new part. The import then writes custom properties,
 * including that hash, and saves the part to the target path. The extrusion helpers first select a
 * plane or sketch and then call FeatureExtrusion2, which acts on the current selection, so the
 * selection must come first.
 */
namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using global::SolidWorks.Interop.sldworks;
    using global::SolidWorks.Interop.swconst;
    using Melnotro.Designer.Mechatronic.Contracts;

    internal class SwParts
    {
        public const string PartFileExtension = ".sldprt";

        public const string SwSelectType_Plane = "PLANE";

        public const string SwSelectType_Sketch = "SKETCH";

        /// <summary>
        /// Preference id passed to SetUserPreferenceIntegerValue along with the chosen
        /// swSaveAsmAsPartOptions_e value, just before the model is saved as a part.
        /// </summary>
        private const int ExportOptionsPreference = 201;

        /// <summary>
        /// Returns the part for a component type, stored in the parts folder under the model part
        /// name with illegal path characters removed, or null when the type has no body shape.
        /// </summary>
        public static PartDoc OpenComponentModelPart(BoardComponentType componentType, SwBoardContext context, bool forceImport = false)
        {
            if (componentType.BodyShape == null)
            {
                return null;
            }

            // For example, a model part name of "Res" with nothing removed gives "Res.sldprt"
            // inside the parts folder.
            var name = SwDesignUtils.RemoveIllegalPathChars(componentType.BodyShape.ModelData.ModelPartName) + PartFileExtension;
            var path = Path.Combine(context.PartsFolderPath, name);

            // A forced import skips reuse. If the saved file exists but OpenDoc returns nothing,
            // control also falls through to a fresh import at the same path.
            if (!forceImport && File.Exists(path))
            {
                var part = (PartDoc)SwHostingService.SwHostApp.OpenDoc(path, (int)swDocumentTypes_e.swDocPART, 131, "")?.UnsafeObject;
                if (part != null)
                {
                    return part;
                }
            }

            return ImportComponentModelIntoPart(componentType, path);
        }

        /// <summary>
        /// Returns an open part, or null when no source could be used. The fallback shape is
        /// extruded from z 0 to fallbackShapeHeight in PCB units.
        /// </summary>
        public static PartDoc Import3dModelIntoPart(
            Board3dBodyModelData modelData,
            string targetPartPath,
            swSaveAsmAsPartOptions_e exportOptions,
            GeometricShape fallbackShape,
            int fallbackShapeHeight)
        {
            int status = 0;
            int errors = 0;

            var modelPath = modelData.ModelFilePath;
            bool useFallbackShape = false;
            ModelDoc2 partModelDoc = null;

            // The cached part counts as current only if its "Mechatronic Model File Hash" property
            // equals the model's hash, which ImportComponentModelIntoPart writes. When the hashes
            // differ, the opened part is kept in partModelDoc.
            if (File.Exists(targetPartPath))
            {
                partModelDoc = SwHostingService.SwHostApp.OpenDoc(targetPartPath, (int)swDocumentTypes_e.swDocPART, 131, "")?.UnsafeObject;
                if (string.Equals(SwDocumentService.GetDocumentCustomProperty(partModelDoc, "Mechatronic Model File Hash"), modelData.ModelFileHash))
                {
                    return (PartDoc)partModelDoc;
                }
            }

            if (File.Exists(modelPath))
            {
                // Closes the stale cached part before the source model is loaded, so it does not
                // stay open while a new part is written to its path.
                if (partModelDoc != null)
                {
                    SwHostingService.SwHostApp.CloseDoc(partModelDoc.GetTitle());
                }

                partModelDoc = SwHostingService.SwHostApp.LoadDoc(modelPath, null)?.UnsafeObject;
                if (partModelDoc != null)
                {
                    // This sets a host-wide preference, not a per-document one, and it stays set
                    // after this method returns.
                    SwHostingService.SwHostApp.SetUserPreferenceIntegerValue(ExportOptionsPreference, (int)exportOptions);
                    var saved = partModelDoc.Extension.SaveAs(
                        targetPartPath,
                        (int)swSaveAsVersion_e.swSaveAsCurrentVersion,
                        (int)swSaveAsOptions_e.swSaveAsOptions_Silent,
                        null,
                        ref errors,
                        ref status);

                    // The loaded source document is closed and the saved file is reopened, so the
                    // caller gets the part file. If SaveAs fails, the result is null and the
                    // fallback shape is not used.
                    SwHostingService.SwHostApp.CloseDoc(partModelDoc.GetTitle());
                    partModelDoc = saved ? SwHostingService.SwHostApp.OpenDoc(targetPartPath, (int)swDocumentTypes_e.swDocPART, 131, "")?.UnsafeObject : null;
                }
                else
                {
                    useFallbackShape = true;
                }
            }
            else
            {
                useFallbackShape = true;
            }

            // A fallback needs both a shape and a nonzero height. Without them the result is
            // whatever partModelDoc holds: null, or the stale cached part if the hash differed and
            // the model file was missing.
            if (useFallbackShape && fallbackShape != null && fallbackShapeHeight != 0)
            {
                var part = CreateAndOpenNewPart();
                partModelDoc = (ModelDoc2)part;
                if (partModelDoc != null)
                {
                    // The new part is made visible only while the sketch and extrusion are built,
                    // with graphics updates suspended, and is hidden again afterwards.
                    SwHostingService.ExecuteWithoutSwGraphicsUpdate(
                        () =>
                        {
                            partModelDoc.Visible = true;

                            AddExtrusionToPart(part, fallbackShape, 0, fallbackShapeHeight);

                            partModelDoc.Visible = false;
                        }, 
                        partModelDoc);
                }
            }

            return (PartDoc)partModelDoc;
        }

        /// <summary>
        /// Returns null when the type has no body shape or the import produced no part. A component
        /// is exported as a part using its exterior components only.
        /// </summary>
        public static PartDoc ImportComponentModelIntoPart(BoardComponentType componentType, string targetPartPath)
        {
            if (componentType.BodyShape == null)
            {
                return null;
            }

            var partModelDoc = (ModelDoc2)Import3dModelIntoPart(
                componentType.BodyShape.ModelData,
                targetPartPath,
                swSaveAsmAsPartOptions_e.swSaveAsmAsPart_ExteriorComponents,
                componentType.BodyShape.Shape,
                componentType.BodyShape.Height);

            if (partModelDoc == null)
            {
                return null;
            }

            // True if at least one component of this type is a free 3D body. It is false when the
            // type has no components.
            var isModelBoardDependent = componentType.Components.Any(c => c.IsFree3DBody);

            SwDocumentService.SetDocumentCustomProperty(partModelDoc, "Mechatronic Part Type", "Component");
            SwDocumentService.SetDocumentCustomProperty(partModelDoc, "Mechatronic Component Type ID", componentType.Id);
            SwDocumentService.SetDocumentCustomProperty(partModelDoc, "Mechatronic Model Is Free 3d Body", isModelBoardDependent ? "true" : "false");
            SwDocumentService.SetDocumentCustomProperty(partModelDoc, "Mechatronic Model ID on Server", componentType.BodyShape.ModelData.ModelIdOnServer);
            SwDocumentService.SetDocumentCustomProperty(partModelDoc, "Mechatronic Model Display Name", componentType.BodyShape.ModelData.ModelDisplayName);
            // This hash is what Import3dModelIntoPart compares on a later import to decide whether
            // the saved part can be reused.
            SwDocumentService.SetDocumentCustomProperty(partModelDoc, "Mechatronic Model File Hash", componentType.BodyShape.ModelData.ModelFileHash);

            SwDocumentService.SetComponentTypeCustomProperties(componentType, partModelDoc);

            // Saving here also writes fallback-extruded parts and the new properties to the target
            // path, so OpenComponentModelPart can reuse them next time.
            partModelDoc.SaveAs(targetPartPath);

            return (PartDoc)partModelDoc;
        }

        /// <summary>
        /// Tries the plane named "Front Plane" first, adding it to the current selection. If no
        /// feature has that name, it selects the first feature of type "RefPlane" and replaces the
        /// selection. Returns false when neither exists.
        /// </summary>
        public static bool SelectFrontPlane(ModelDoc2 doc)
        {
            if (!doc.Extension.SelectByID2("Front Plane", SwSelectType_Plane, 0, 0, 0, true, (int)swSelectOption_e.swSelectOption_Default, null, 0))
            {
                dynamic feature = doc.FirstFeature();

                while (feature != null)
                {
                    if ("RefPlane".Equals(feature.GetTypeName2(), StringComparison.CurrentCultureIgnoreCase))
                    {
                        return feature.Select2(false, 0);
                    }

                    feature = feature.GetNextFeature();
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Thickness is given in PCB units and converted by SwUnitConverter. The sketch is built at
        /// depth z on the selected plane, and the Feature from FeatureExtrusion2 is returned.
        /// </summary>
        public static Feature AddExtrusionToPart(PartDoc part, GeometricShape shape, int z, int thickness)
        {
            var modelDoc = (ModelDoc2)part;

            var convertThickness = SwUnitConverter.PcbToSw(thickness);

            // The result is ignored. If no plane can be selected, the sketch is created on
            // whatever the selection is.
            SelectFrontPlane(modelDoc);

            var name = SwSketchFactory.CreateComplexSketch(shape, z, modelDoc);

            // The new sketch is selected with append false, so the extrusion acts on this sketch
            // alone.
            modelDoc.Extension.SelectByID2(name, SwSelectType_Sketch, 0, 0, 0, false, (int)swSelectOption_e.swSelectOption_Default, null, 0);

            // A one-direction blind extrusion by convertThickness, starting at the sketch plane
            // and merged into existing bodies.
            return modelDoc.FeatureManager.FeatureExtrusion2(
                true,           // Sd
                false,          // Flip
                false,          // Dir
                (int)swEndConditions_e.swEndCondBlind,
                (int)swEndConditions_e.swEndCondBlind,
                convertThickness,
                0,              // D2
                false,          // Dchk1
                false,          // Dchk2
                false,          // Ddir1
                false,          // Ddir2
                0,              // Dang1
                0,              // Dang2
                false,          // OffsetReverse1
                false,          // OffsetReverse2
                false,          // TranslateSurface1
                false,          // TranslateSurface2
                true,           // Merge
                true,           // UseFeatScope
                true,           // UseAutoSelect
                (int)swStartConditions_e.swStartSketchPlane,
                0,              // StartOffset
                false);          // FlipStartOffset
        }

        /// <summary>
        /// Same extrusion as AddExtrusionToPart, but selects no plane. It extrudes an already
        /// created sketch found by its id.
        /// </summary>
        private static Feature AddExtrusion(ModelDoc2 modelDoc, string sketchId, int thickness)
        {
            modelDoc.Extension.SelectByID2(sketchId, SwSelectType_Sketch, 0, 0, 0, false, (int)swSelectOption_e.swSelectOption_Default, null, 0);

            return modelDoc.FeatureManager.FeatureExtrusion2(
                true,           // Sd
                false,          // Flip
                false,          // Dir
                (int)swEndConditions_e.swEndCondBlind,
                (int)swEndConditions_e.swEndCondBlind,
                SwUnitConverter.PcbToSw(thickness),
                0,              // D2
                false,          // Dchk1
                false,          // Dchk2
                false,          // Ddir1
                false,          // Ddir2
                0,              // Dang1
                0,              // Dang2
                false,          // OffsetReverse1
                false,          // OffsetReverse2
                false,          // TranslateSurface1
                false,          // TranslateSurface2
                true,           // Merge
                true,           // UseFeatScope
                true,           // UseAutoSelect
                (int)swStartConditions_e.swStartSketchPlane,
                0,              // StartOffset
                false);          // FlipStartOffset
        }

        /// <summary>
        /// CreateComplexSketch2 calls the callback with each sketch id it creates. Each callback
        /// extrudes that sketch by thickness and collects the non-null features. The callback
        /// returns true even when the extrusion fails.
        /// </summary>
        public static IEnumerable<Feature> AddExtrusionToPart2(
            PartDoc part,
            IEnumerable<GeometricShape> regions,
            int z,
            int thickness)
        {
            var modelDoc = (ModelDoc2)part;

            var features = new List<Feature>();

            SwSketchFactory.CreateComplexSketch2(
                modelDoc, 
                regions, 
                z,
                (sketchId) =>
                {
                    var feature = AddExtrusion(modelDoc, sketchId, thickness);

                    if (feature != null)
                    {
                        features.Add(feature);
                    }

                    return true;
                });

            return features;
        }

        /// <summary>
        /// Same as AddExtrusionToPart2, but the regions come as WPF GeometryDrawing objects and are
        /// sketched by CreateComplexSketch3.
        /// </summary>
        public static IEnumerable<Feature> AddExtrusionToPart3(
            PartDoc part,
            List<System.Windows.Media.GeometryDrawing> regions,
            int z,
            int thickness)
        {
            var modelDoc = (ModelDoc2)part;

            var features = new List<Feature>();

            SwSketchFactory.CreateComplexSketch3(
                modelDoc,
                regions,
                z,
                (sketchId) =>
                {
                    var feature = AddExtrusion(modelDoc, sketchId, thickness);

                    if (feature != null)
                    {
                        features.Add(feature);
                    }

                    return true;
                });

            return features;
        }

        /// <summary>
        /// Returns null if the host does not create a new part document.
        /// </summary>
        public static PartDoc CreateAndOpenNewPart()
        {
            return (PartDoc)SwHostingService.SwHostApp.AddNewPart()?.UnsafeObject;
        }

        /// <summary>
        /// Same feature walk as the fallback in SelectFrontPlane, but returns the first "RefPlane"
        /// feature without selecting it, or null if the part has none.
        /// </summary>
        public static Feature FindFirstRefPlane(ModelDoc2 doc)
        {
            dynamic feature = doc.FirstFeature();

            while (feature != null)
            {
                if ("RefPlane".Equals(feature.GetTypeName2(), StringComparison.CurrentCultureIgnoreCase))
                {
                    return feature;
                }

                feature = feature.GetNextFeature();
            }

            return null;
        }
    }
}
