/*
 * Turns board design data into an EDMD data set and hands it to the imported serialization
 * service, which writes it to a stream. ExportDesign sets the design unit to AdCoord. It then
 * appends system, unit, layer strata, components, holes, cutouts, keepouts, via holes and variants
 * to one shared list of body objects. A second list gathers design-summary properties, which are
 * wrapped into one external-source object at the end. Objects refer to each other through id
 * strings built from prefixes, and geometry values are converted by the measurement-units service.
 * ExportMBADesign takes a shorter path and writes one assembly item per multiboard child.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using Melnotro.Designer.Mechatronic.Contracts;
using IdxSchema2;

namespace Melnotro.Designer.Mechatronic
{
    /// <summary>
    /// MEF exposes the class as IDesignExportService and fills the three imported service fields
    /// during composition, since no constructor sets them. An instance has to come from a
    /// composition container before either export method can convert units, simplify geometry or
    /// save data.
    /// </summary>
    [Export(typeof(IDesignExportService))]
    class DesignExportService : IDesignExportService
    {
        /// <summary>
        /// Scope written into every keyed name and identifier built below. It is also the id of the
        /// system object added by WriteEdmdSystem and EdmdSystem, so the keys and that object carry
        /// the same string.
        /// </summary>
        const string EcadSystemId = "ECAD_SYSTEM";
        /// <summary>
        /// Id shared by the header's GlobalUnitLength and the unit-length body object. The header
        /// names the unit only through this id, so WriteLengthUnit, CreateHeader and EdmdLength all
        /// use this one constant.
        /// </summary>
        const string GlobalUnitLengthItemId = "LENGTH_UNIT_ITEM";

        [Import]
        IMeasurementUnitsService measurementUnitsService;

        [Import]
        IBoardGeometryService boardGeometryService;

        [Import]
        IDataSerializationService dataSerializationService;

        /// <summary>
        /// Running number for copper-region shape prefixes. It is kept on the instance so it keeps
        /// rising across all layers of one export, which keeps region ids on different layers
        /// apart. ExportDesign resets it to zero at the start. The local variable in WriteLayers
        /// and the parameter in WriteLayerTracks that share this name are a separate value: the
        /// count returned by WriteLayerCopper.
        /// </summary>
        int copperRegionIndex = 0;

        /// <summary>
        /// Builds the header for ExportMBADesign. GlobalUnitLength points at the unit item that
        /// EdmdLength writes, and two keyed user properties carry the version and project type as
        /// the literal strings written in the body.
        /// </summary>
        static EDMDHeader CreateHeader(string creatorSystem, BoardUnitType unit, string version, string projectType)
        {
            return new EDMDHeader()
            {
                CreatorSystem = creatorSystem,
                GlobalUnitLength = GlobalUnitLengthItemId,
                UserProperty = new[]
                {
                    UserSimpleProperty("IDX_VERSION", "2.0"),
                    UserSimpleProperty("PROJECT_TYPE", "MBA"),
                }
            };
        }

        /// <summary>
        /// Builds the external-source object that holds the multiboard design summary, with units
        /// and revision as keyed properties. For unit mm and revision 1 it writes IDX_DESIGN_UNITS
        /// = IDX_DESIGN_SUMMARY_UNITS_MM and IDX_DESIGN_REV = 1. It uses the same id and name as
        /// WriteDesignSummary, which builds the board-export summary.
        /// </summary>
        static EDMDObject DesignSummary(IMbaDesignData designData, BoardUnitType unit, int revision)
        {
            var designSummaryProperties = new List<EDMDUserProperty>();
            // UnitString throws for a unit outside its three cases, so an unknown unit stops the
            // multiboard export before anything is serialized.
            designSummaryProperties.Add(UserSimpleProperty("IDX_DESIGN_UNITS", UnitString(unit)));
            designSummaryProperties.Add(UserSimpleProperty("IDX_DESIGN_REV", revision.ToString()));

            return new EDMDExternalSource()
            {
                id = "DESIGN_SUMMARY_EXTERNAL_SOURCE",
                Name = "IDX_DESIGN_SUMMARY",
                UserProperty = designSummaryProperties.ToArray(),
            };
        }

        /// <summary>
        /// Unit-length object for the multiboard path. Its id matches the header's GlobalUnitLength
        /// set by CreateHeader, and the Specified flag is set so the optional Fundamental value is
        /// marked as given.
        /// </summary>
        static EDMDObject EdmdLength(BoardUnitType unit)
        {
            return new EDMDUnitLength()
            {
                id = GlobalUnitLengthItemId,
                Fundamental = EDMDUnitLength(unit),
                FundamentalSpecified = true
            };
        }

        /// <summary>
        /// Builds the same system object as WriteEdmdSystem, but returns it instead of appending
        /// it, so ExportMBADesign can add it itself. Its id is the scope of every key made by
        /// UserSimpleProperty.
        /// </summary>
        static EDMDObject EdmdSystem()
        {
            return new EDMDSystem()
            {
                id = EcadSystemId,
                GlobalName = "Melnotro Designer",
            };
        }

        /// <summary>
        /// Makes a keyed property whose key is a single name scoped to EcadSystemId. The value is
        /// stored as given, including null.
        /// </summary>
        static EDMDUserSimpleProperty UserSimpleProperty(string name, string value)
        {
            return new EDMDUserSimpleProperty()
            {
                Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = name } },
                Value = value,
            };
        }

        /// <summary>
        /// Maps the unit to the summary text. The three cases match those in WriteLengthUnit, and
        /// any other value throws a plain Exception.
        /// </summary>
        static string UnitString(BoardUnitType unit)
        {
            switch (unit)
            {
                case BoardUnitType.Mil:
                    return "IDX_DESIGN_SUMMARY_UNITS_MIL";
                case BoardUnitType.mm:
                    return "IDX_DESIGN_SUMMARY_UNITS_MM";
                case BoardUnitType.AdCoord:
                    return "IDX_DESIGN_SUMMARY_UNITS_AD_COORD";
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Maps the unit to the EDMD fundamental length unit, with AdCoord mapped to microinch, the
        /// same mapping WriteLengthUnit uses. Other values throw.
        /// </summary>
        static EDMDUnitLengthFundamental EDMDUnitLength(BoardUnitType unit)
        {
            switch (unit)
            {
                case BoardUnitType.Mil:
                    return EDMDUnitLengthFundamental.mil;
                case BoardUnitType.mm:
                    return EDMDUnitLengthFundamental.mm;
                case BoardUnitType.AdCoord:
                    return EDMDUnitLengthFundamental.microinch;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Writes one multiboard child as an assembly item holding a single instance with its
        /// transform. The child's position in the list makes the id: index 2 gives item
        /// MbaAssemblyExporter_2 and instance MbaAssemblyExporter_2_INSTANCE. Description is the
        /// kind's declared name. GetProperties throws for kinds other than Mba, Body and Pcb, which
        /// ends the whole export.
        /// </summary>
        void WriteMbaObject(List<EDMDObject> bodyItems, IMbaObject mbaObject, int index)
        {
            var itemId = "MbaAssemblyExporter_" + index;
            var item = new EDMDItem()
            {
                id = itemId,
                ItemType = EDMDItemType.assembly,
                Name = mbaObject.Name,
                Description = mbaObject.ObjectKind.DeclaredName(),
                UserProperty = GetProperties(mbaObject).ToArray(),
                ItemInstance = new EDMDItemInstance[] { GetMbaObjectInstances(mbaObject, itemId) },
            };
            bodyItems.Add(item);
        }

        /// <summary>
        /// Returns one instance whose id is itemId plus _INSTANCE, carrying the object's local
        /// transform as converted by MakeTrancformation.
        /// </summary>
        EDMDItemInstance GetMbaObjectInstances(IMbaObject mbaObject, string itemId)
        {
            var instance = new EDMDItemInstance()
            {
                id = itemId + "_INSTANCE",
                Transformation = MakeTrancformation(mbaObject.LocalTransform),
            };
            return instance;
        }

        /// <summary>
        /// The axes are read as MatrixUtils writes them back; row 3 gives the translation (the add-ins' row form).
        /// </summary>
        EDMDTransformation MakeTrancformation(LinearAlgebra.Matricies.DoubleMatrix tm)
        {
            // Rotation entries are read column by column: EDMD xx, xy and xz come from rows 0 to 2
            // of column 0, and so on. For a matrix whose top-left 3x3 block is identity and whose
            // row 3 starts 5, 6, 7, the result is xx = yy = zz = 1, all other rotation entries 0,
            // tx = 5, ty = 6, tz = 7. Values are copied with no unit conversion, and the five
            // Specified flags mark the z-related entries as given for the 3D type.
            return new EDMDTransformation()
            {
                xx = tm[0, 0],
                xy = tm[1, 0],
                xz = tm[2, 0],

                yx = tm[0, 1],
                yy = tm[1, 1],
                yz = tm[2, 1],

                zx = tm[0, 2],
                zy = tm[1, 2],
                zz = tm[2, 2],

                tx = new EDMDLengthProperty() { Value = tm[3, 0] },
                ty = new EDMDLengthProperty() { Value = tm[3, 1] },
                tz = new EDMDLengthProperty() { Value = tm[3, 2] },

                TransformationType = EDMDTransformationType.d3,
                xzSpecified = true,
                yzSpecified = true,
                zxSpecified = true,
                zySpecified = true,
                zzSpecified = true,
            };
        }

        /// <summary>
        /// Chooses the property list by ObjectKind. The 'as' casts yield null when the object does
        /// not implement the interface matching its kind. Each branch returns a lazy iterator, so
        /// nothing is read from the object until WriteMbaObject calls ToArray, and any error from
        /// reading the object appears there.
        /// </summary>
        IEnumerable<EDMDUserProperty> GetProperties(IMbaObject mbaObject)
        {
            switch (mbaObject.ObjectKind)
            {
                case MbaObjectKind.Mba:
                    return MbaMbaPartProperties(mbaObject as IMbaPartMba);
                case MbaObjectKind.Body:
                    return MbaBodyPartProperties(mbaObject as IMbaPartBody);
                case MbaObjectKind.Pcb:
                    return MbaPcbPartProperties(mbaObject as IMbaPartPcb);
                default:
                    // The switch is not an iterator, so an unsupported kind throws as soon as
                    // GetProperties is called, before the item is built.
                    throw new InformationMessageException("Try export unsupported type of multiboard object: " + mbaObject.ObjectKind.ToString());
            }
        }

        /// <summary>
        /// Yields UID, PlatformID and Designator only when each is non-null, so zero to three
        /// common properties come before the kind-specific ones.
        /// </summary>
        IEnumerable<EDMDUserProperty> MbaObjectProperties(IMbaObject mbaObject)
        {
            if (mbaObject.UID != null)
            {
                yield return UserSimpleProperty("UID", mbaObject.UID);
            }
            if (mbaObject.PlatformID != null)
            {
                yield return UserSimpleProperty("PlatformID", mbaObject.PlatformID);
            }
            if (mbaObject.Designator != null)
            {
                yield return UserSimpleProperty("Designator", mbaObject.Designator);
            }
        }

        /// <summary>
        /// Common properties come first, then Title and the two project GUID strings. Those three
        /// are written even when null, because UserSimpleProperty stores the value unchanged.
        /// </summary>
        IEnumerable<EDMDUserProperty> MbaMbaPartProperties(IMbaPartMba mbaPartMba)
        {
            foreach (var p in MbaObjectProperties(mbaPartMba))
            {
                yield return p;
            }
            yield return UserSimpleProperty("Title", mbaPartMba.Title);
            yield return UserSimpleProperty("ManagedProjectGuid", mbaPartMba.ManagedProjectGuid);
            yield return UserSimpleProperty("ProjectRevisionGuid", mbaPartMba.ProjectRevisionGuid);
        }

        /// <summary>
        /// Body parts add the model file data. ModelData is read without a null check, so
        /// enumerating this list requires a body that has model data.
        /// </summary>
        IEnumerable<EDMDUserProperty> MbaBodyPartProperties(IMbaPartBody mbaPartBody)
        {
            foreach (var p in MbaObjectProperties(mbaPartBody))
            {
                yield return p;
            }
            yield return UserSimpleProperty("Title", mbaPartBody.Title);
            yield return UserSimpleProperty("ModelFileHash", mbaPartBody.ModelData.ModelFileHash);
            yield return UserSimpleProperty("ModelDisplayName", mbaPartBody.ModelData.ModelDisplayName);
            yield return UserSimpleProperty("ModelFileExtension", mbaPartBody.ModelData.ModelFileExtension);
            yield return UserSimpleProperty("ModelIdOnServer", mbaPartBody.ModelData.ModelIdOnServer);
        }

        /// <summary>
        /// Same layout as the Mba branch: common properties, then Title and the two project GUID
        /// strings, written unchanged even when null.
        /// </summary>
        IEnumerable<EDMDUserProperty> MbaPcbPartProperties(IMbaPartPcb mbaPartPcb)
        {
            foreach (var p in MbaObjectProperties(mbaPartPcb))
            {
                yield return p;
            }
            yield return UserSimpleProperty("Title", mbaPartPcb.Title);
            yield return UserSimpleProperty("ManagedProjectGuid", mbaPartPcb.ManagedProjectGuid);
            yield return UserSimpleProperty("ProjectRevisionGuid", mbaPartPcb.ProjectRevisionGuid);
        }

        /// <summary>
        /// Wraps the collected summary in the external-source object. It receives an array rather
        /// than the list, so ExportDesign calls it only after every summary property is added.
        /// Anything added to the list afterwards would not appear in the object.
        /// </summary>
        void WriteDesignSummary(EDMDUserProperty[] designSummaryProperties, List<EDMDObject> bodyItems)
        {
            var externalSource = new EDMDExternalSource()
            {
                id = "DESIGN_SUMMARY_EXTERNAL_SOURCE",
                Name = "IDX_DESIGN_SUMMARY",
                UserProperty = designSummaryProperties,
            };
            bodyItems.Add(externalSource);
        }

        /// <summary>
        /// Adds the design file name and the revision number to the summary list. ExportDesign
        /// passes 1 as the revision.
        /// </summary>
        void WriteBoardNameAndRevision(IDesignData boardData, List<EDMDUserProperty> designSummaryProperties, int revision)
        {
            designSummaryProperties.Add(new EDMDUserSimpleProperty()
            {
                Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "IDX_DESIGN_FILE" } },
                Value = boardData.DesignFileName,
            });
            designSummaryProperties.Add(new EDMDUserSimpleProperty()
            {
                Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "IDX_DESIGN_REV" } },
                Value = revision.ToString(),
            });
        }

        /// <summary>
        /// Adds the board color as text. The invariant culture keeps the text the same regardless
        /// of the machine's regional settings.
        /// </summary>
        void WriteBoardColor(IDesignData boardData, List<EDMDUserProperty> designSummaryProperties)
        {
            designSummaryProperties.Add(new EDMDUserSimpleProperty()
            {
                Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "BoardColor" } },
                Value = boardData.BoardColor.ToString(CultureInfo.InvariantCulture),
            });
        }

        /// <summary>
        /// Serializes the layer list to JSON through per-layer data contracts and returns it as a
        /// string. WriteLayers passes the board's own layer list, not the preprocessed one, so the
        /// summary keeps the real stack.
        /// </summary>
        string GetBoardLayersString(List<BoardLayer> layers)
        {
            var ser = new DataContractJsonSerializer(typeof(BoardLayerDataContract[]));
            using (var ms = new MemoryStream())
            {
                var data = layers.Select(x => new BoardLayerDataContract(x)).ToArray();
                ser.WriteObject(ms, data);
                ms.Flush();
                // WriteObject leaves the stream positioned at its end, so without rewinding,
                // ReadToEnd would return an empty string. The reader's default UTF-8 decoding
                // matches the serializer's default UTF-8 output.
                ms.Seek(0, SeekOrigin.Begin);
                return new StreamReader(ms).ReadToEnd();
            }
        }

        /// <summary>
        /// Same JSON pattern as GetBoardLayersString. A null list gives an empty string, so the
        /// BoardCopperLayers summary property is still written, with an empty value.
        /// </summary>
        string GetBoardCopperLayersString(List<BoardCopperLayer> layers)
        {
            if (layers == null)
            {
                return "";
            }

            var ser = new DataContractJsonSerializer(typeof(BoardCopperLayerDataContract[]));
            using (var ms = new MemoryStream())
            {
                var data = layers.Select(x => new BoardCopperLayerDataContract(x)).ToArray();
                ser.WriteObject(ms, data);
                ms.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                return new StreamReader(ms).ReadToEnd();
            }
        }

        /// <summary>
        /// Write units to <paramref name="bodyItems"/> and set it to <paramref name="header"/>
        /// Update <paramref name="designSummaryProperties"/> with information about length units.
        /// </summary>
        void WriteLengthUnit(
            IDesignData boardData,
            EDMDHeader header,
            List<EDMDObject> bodyItems,
            List<EDMDUserProperty> designSummaryProperties)
        {
            // The header and the body object below share GlobalUnitLengthItemId, which is how the
            // header refers to the unit object.
            header.GlobalUnitLength = GlobalUnitLengthItemId;
            var unit = boardData.Unit;
            EDMDUnitLengthFundamental fundameltnal;
            string designUnitString = null;
            // Picks the EDMD unit and the summary text together. When called from ExportDesign,
            // the unit has just been set to AdCoord, so microinch and
            // IDX_DESIGN_SUMMARY_UNITS_AD_COORD are chosen; mm would give mm and
            // IDX_DESIGN_SUMMARY_UNITS_MM. Any other value throws before anything is added.
            switch (unit)
            {
                case BoardUnitType.Mil:
                    fundameltnal = EDMDUnitLengthFundamental.mil;
                    designUnitString = "IDX_DESIGN_SUMMARY_UNITS_MIL";
                    break;
                case BoardUnitType.mm:
                    fundameltnal = EDMDUnitLengthFundamental.mm;
                    designUnitString = "IDX_DESIGN_SUMMARY_UNITS_MM";
                    break;
                case BoardUnitType.AdCoord:
                    fundameltnal = EDMDUnitLengthFundamental.microinch;
                    designUnitString = "IDX_DESIGN_SUMMARY_UNITS_AD_COORD";
                    break;
                default:
                    throw new Exception();
            }
            var unitLengthItem = new EDMDUnitLength()
            {
                id = GlobalUnitLengthItemId,
                Fundamental = fundameltnal,
                FundamentalSpecified = true,
            };
            // The unit object goes into the body and the unit text into the summary, so both
            // describe the same unit.
            bodyItems.Add(unitLengthItem);
            designSummaryProperties.Add(new EDMDUserSimpleProperty()
            {
                Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "IDX_DESIGN_UNITS" } },
                Value = designUnitString,
            });
        }

        /// <summary>
        /// Replaces the header's whole user-property array with a single version entry. Any
        /// properties set on the header earlier are dropped; the header built in ExportDesign has
        /// none at this point.
        /// </summary>
        void WriteIdxVersion(EDMDHeader header)
        {
            header.UserProperty = new EDMDUserSimpleProperty[]
            {
                new EDMDUserSimpleProperty()
                {
                    Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "IDX_VERSION" } },
                    Value = "2.0",
                }
            };
        }

        /// <summary>
        /// Shared helper behind the summary writers. It adds one keyed property scoped to
        /// EcadSystemId and stores the value unchanged, null included.
        /// </summary>
        void WriteSummaryString(List<EDMDUserProperty> summary, string propertyName, string propertyValue)
        {
            summary.Add(new EDMDUserSimpleProperty()
            {
                Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = propertyName } },
                Value = propertyValue,
            });
        }

        /// <summary>
        /// The text is whatever BoardPoint.ToString returns. No unit conversion is applied to the
        /// coordinates.
        /// </summary>
        void WriteSummaryBoardPoint(List<EDMDUserProperty> summary, string propertyName, BoardPoint point)
        {
            WriteSummaryString(summary, propertyName, point.ToString());
        }

        /// <summary>
        /// Stores the coordinate-system translation in the summary as point text in board
        /// coordinates.
        /// </summary>
        void WriteCoordinateSystemTranslation(IDesignData collaborationData, List<EDMDUserProperty> designSummaryProperties)
        {
            WriteSummaryBoardPoint(designSummaryProperties, "AD_COORDINATE_SYSTEM_TRANSLATION", collaborationData.CoordinateSystemTranslation);
        }

        /// <summary>
        /// Stores the board origin in the summary the same way, as unconverted point text.
        /// </summary>
        void WriteBoardOrigin(IDesignData collaborationData, List<EDMDUserProperty> designSummaryProperties)
        {
            WriteSummaryBoardPoint(designSummaryProperties, "AD_BOARD_ORIGIN", collaborationData.BoardOrigin);
        }

        /// <summary>
        /// Appends the system object whose id is the scope every keyed name in this export refers
        /// to.
        /// </summary>
        void WriteEdmdSystem(List<EDMDObject> bodyItems)
        {
            var edmdSystem = new EDMDSystem()
            {
                id = EcadSystemId,
                GlobalName = "Melnotro Designer",
            };
            bodyItems.Add(edmdSystem);
        }

        /// <summary>
        /// Converts using the unit stored on the board data at call time. ExportDesign sets that
        /// unit to AdCoord first, so every converted geometry value in that path starts from
        /// AdCoord.
        /// </summary>
        double CoordToUnit(IDesignData boardData, int value)
        {
            return CoordToUnit(boardData.Unit, value);
        }

        double CoordToUnit(BoardUnitType unit, int value)
        {
            // The conversion itself is done by the imported measurement-units service.
            return measurementUnitsService.CoordToUnit(unit, value);
        }

        /// <summary>
        /// Writes each sub-shape of a complex shape and returns the geometry ids in shape order.
        /// Each sub-shape is given its successor so that a polyline can add a point joining it to
        /// the next start: with three shapes, 0 gets 1, 1 gets 2, and 2 wraps to 0. A lone shape
        /// gets null, which lets WritePolyline close it on its own first point. Ids take the form
        /// idPrefix_SHAPE_i.
        /// </summary>
        string[] WriteComplexShapeGeometry(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            string idPrefix,
            ComplexShape shape)
        {
            var shapeGeometryIds = new List<string>();
            var shapesCount = shape.Shapes.Length;
            for (var shapeIndex = 0; shapeIndex < shapesCount; shapeIndex++)
            {
                try
                {
                    var geometryShape = shape.Shapes[shapeIndex];
                    GeometricShape nextGeometryShape = null;
                    // The successor is the next index while one exists, otherwise the first shape,
                    // but only when there is more than one shape.
                    if (shapeIndex < shapesCount - 1)
                    {
                        nextGeometryShape = shape.Shapes[shapeIndex + 1];

                    }
                    else if (shapesCount > 1)
                    {
                        nextGeometryShape = shape.Shapes[0];
                    }
                    var localPrefix = idPrefix + "_SHAPE_" + shapeIndex;
                    var shapeGeometryId = WriteSimpleShape(boardData, bodyItems, localPrefix, geometryShape, nextGeometryShape);
                    shapeGeometryIds.Add(shapeGeometryId);
                }
                catch (Exception exception)
                {
                    // Any failure is rethrown with the failing sub-shape's type, keeping the
                    // original exception as the inner one. Objects written for earlier sub-shapes
                    // stay in bodyItems.
                    throw new InformationMessageException("Exception while export write geometry shape: " + shape.Shapes[shapeIndex].ShapeType.ToString(), exception);
                }
            }
            return shapeGeometryIds.ToArray();
        }

        /// <summary>
        /// Writes a 2D curve set spanning standoffHeight to height, converted from board
        /// coordinates, plus a shape element that points at it, and returns the shape element id.
        /// With prefix TOP the objects are TOP_CURVESET and TOP_SHAPE_ELEMENT. In ExportDesign the
        /// bounds are either the stacked layer thicknesses or a body's standoff and height.
        /// </summary>
        string WriteComplexShapeElement(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            string idPrefix,
            int standoffHeight,
            int height,
            string[] geometryIds,
            EDMDShapeElementType shapeElementType)
        {
            var curveSetId = idPrefix + "_CURVESET";
            var curveSet = new EDMDCurveSet2d()
            {
                id = curveSetId,
                ShapeDescriptionType = EDMDShapeDescriptionType.GeometricModel,
                LowerBound = new EDMDLengthProperty() { Value = CoordToUnit(boardData, standoffHeight) },
                UpperBound = new EDMDLengthProperty() { Value = CoordToUnit(boardData, height) },
            };
            // A null list leaves the curve set without geometry references; WriteLayerVias relies
            // on this when actual copper geometry is not written. ToArray gives the curve set its
            // own copy of the ids.
            if (geometryIds != null)
            {
                curveSet.DetailedGeometricModelElement = geometryIds.ToArray();
            }
            bodyItems.Add(curveSet);

            var shapeElementId = idPrefix + "_SHAPE_ELEMENT";
            var shapeElement = new EDMDShapeElement()
            {
                id = shapeElementId,
                ShapeElementType = shapeElementType,
                ShapeElementTypeSpecified = true,
                DefiningShape = curveSetId,
            };
            bodyItems.Add(shapeElement);

            return shapeElementId;
        }

        /// <summary>
        /// Lets one code path handle both single and complex shapes. A shape that is not a
        /// ComplexShape is wrapped as a one-element complex shape, and then geometry and element
        /// are written under the same prefix.
        /// </summary>
        string WriteShape(IDesignData boardData, List<EDMDObject> bodyItems, string idPrefix, GeometricShape shape, int standoffHeight, int height, EDMDShapeElementType shapeElementType)
        {
            var complexShape = shape as ComplexShape ?? new ComplexShape() { Shapes = new[] { shape } };
            var geometryIds = WriteComplexShapeGeometry(boardData, bodyItems, idPrefix, complexShape);
            return WriteComplexShapeElement(boardData, bodyItems, idPrefix, standoffHeight, height, geometryIds, shapeElementType);
        }

        /// <summary>
        /// Dispatches on ShapeType and casts to the matching class, so the cast throws if ShapeType
        /// and the object's class disagree. A type with no case here, such as a complex shape
        /// nested in another, reaches the default and throws; the caller wraps that exception with
        /// the shape type.
        /// </summary>
        string WriteSimpleShape(IDesignData boardData, List<EDMDObject> bodyItems, string idPrefix, GeometricShape shape, GeometricShape nextShape)
        {
            switch (shape.ShapeType)
            {
                case GeometricShapeType.Polyline:
                    // The polyline writer returns the object itself, and only its id is needed
                    // here.
                    return WritePolyline(boardData, bodyItems, idPrefix, (PolylineShape)shape, nextShape).id;
                case GeometricShapeType.Circle:
                    return WriteCircle(boardData, bodyItems, idPrefix, (CircleShape)shape, nextShape);
                case GeometricShapeType.Arc:
                    return WriteArc(boardData, bodyItems, idPrefix, (ArcShape)shape, nextShape);
                case GeometricShapeType.Parabola:
                    return WriteParabola(boardData, bodyItems, idPrefix, (ParabolaShape)shape, nextShape);
                case GeometricShapeType.BSpline:
                    return WriteBSpline(boardData, bodyItems, idPrefix, (BSplineShape)shape, nextShape);
                case GeometricShapeType.Ellipse:
                case GeometricShapeType.EllipticalArc:
                    return WriteEllipseOrEllipticalArc(boardData, bodyItems, idPrefix, shape, nextShape);
                default:
                    throw new Exception();

            }
        }

        /// <summary>
        /// Writes a polyline after simplifying it through the geometry service: one Cartesian point
        /// object per remaining point, with ids idPrefix_POINT_i, then the polyline listing those
        /// ids. A closed outline repeats the first point id at the end. A polyline followed by
        /// another shape may gain one extra point at that shape's start. Track callers pass
        /// use_IdPrefixAsId so the polyline id is the bare prefix, and do_NotCloseShape to keep the
        /// line open.
        /// </summary>
        EDMDPolyLine WritePolyline(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            string idPrefix,
            PolylineShape shape,
            GeometricShape nextShape,
            bool use_IdPrefixAsId = false,
            bool do_NotCloseShape = false)
        {
            var pointIdPrefix = idPrefix + "_POINT_";
            var simplifiedPolyline = boardGeometryService.SimplifyPolyline(shape, 10);
            var boardPoints = simplifiedPolyline.Points;
            // The capacity leaves room for the one extra closing or joining point.
            var points = new List<EDMDPoint>(boardPoints.Length + 1);

            for (int i = 0; i < boardPoints.Length; i++)
            {
                var boardPoint = boardPoints[i];
                var point = new EDMDCartesianPoint()
                {
                    id = pointIdPrefix + i,
                    X = new EDMDLengthProperty() { Value = CoordToUnit(boardData, boardPoint.X) },
                    Y = new EDMDLengthProperty() { Value = CoordToUnit(boardData, boardPoint.Y) },
                };
                points.Add(point);
            }

            // Points are added to the body before closing, so the closing step below repeats only
            // a reference to point 0, not a second point object.
            bodyItems.AddRange(points);

            if (nextShape == null)
            {
                /* is last */
                if (boardPoints.Length > 2 && !do_NotCloseShape)
                {
                    // With four points and no successor, the reference list is _POINT_0 to
                    // _POINT_3, then _POINT_0 again. Two points form a segment and stay open.
                    points.Add(points[0]);
                }
            }
            else
            {
                /* need to add next point */
                var nextPoint = GetShapeStartPoint(boardData, nextShape);
                // The next shape's start comes back in export units, so it is converted back to
                // board coordinates before being compared with the last simplified point. Only
                // when they are not close is that start added as a new point with id
                // idPrefix_POINT_n, where n is the simplified point count, so the chain reaches
                // the next shape without a gap.
                if (!MathUtilities.AreClose(
                    new BoardPoint(measurementUnitsService.UnitToCoord(boardData.Unit, nextPoint.X.Value), measurementUnitsService.UnitToCoord(boardData.Unit, nextPoint.Y.Value), 0),
                    boardPoints.Last(), 10))
                {
                    nextPoint.id = pointIdPrefix + boardPoints.Length;
                    bodyItems.Add(nextPoint);
                    points.Add(nextPoint);
                }
            }

            // The default id is idPrefix_POLYLINE. Tracks use the bare prefix because
            // WriteLayerTracks passes that prefix as the geometry id of the track's shape element.
            var polylineId = idPrefix;
            if (!use_IdPrefixAsId)
            {
                polylineId += "_POLYLINE";
            }

            var polyline = new EDMDPolyLine()
            {
                id = polylineId,
                Point = points.Select(x => x.id).ToArray(),
            };
            bodyItems.Add(polyline);

            return polyline;
        }

        /// <summary>
        /// Returns the start of a shape as a point without an id, in export units; WritePolyline
        /// assigns an id only if it adds the point. Circle, Ellipse and any other type without a
        /// branch here throw, so such a shape cannot follow a polyline within a complex shape.
        /// </summary>
        EDMDCartesianPoint GetShapeStartPoint(IDesignData boardData, GeometricShape shape)
        {
            if (shape.ShapeType == GeometricShapeType.Arc)
            {
                var arcShape = (ArcShape)shape;
                double startPointX, startPointY, endPointX, endPointY, includedAngle;
                // The arc's start point is computed from its center, radius and two angles. Only
                // the start outputs are used, and the cast to int truncates toward zero, so 12.9
                // becomes 12 before conversion.
                MathUtilities.ArcFromCenterRadiusTwoAnglesToStartEndIncludedAngle(arcShape.Center.X, arcShape.Center.Y,
                    arcShape.Radius, arcShape.StartAngle, arcShape.EndAngle, false, out startPointX, out startPointY,
                    out endPointX, out endPointY, out includedAngle);

                return new EDMDCartesianPoint()
                {
                    X = new EDMDLengthProperty() { Value = CoordToUnit(boardData, (int)startPointX) },
                    Y = new EDMDLengthProperty() { Value = CoordToUnit(boardData, (int)startPointY) },
                };
            }
            else if (shape.ShapeType == GeometricShapeType.Polyline)
            {
                var polyline = (PolylineShape)shape;
                // The raw first point is used, not the simplified polyline's, so the join test in
                // WritePolyline compares against this unsimplified start.
                var point = polyline.Points[0];
                return new EDMDCartesianPoint()
                {
                    X = new EDMDLengthProperty() { Value = CoordToUnit(boardData, point.X) },
                    Y = new EDMDLengthProperty() { Value = CoordToUnit(boardData, point.Y) },
                };
            }
            else if (shape.ShapeType == GeometricShapeType.EllipticalArc)
            {
                var point = ((EllipticalArcShape)shape).StartPoint;
                return new EDMDCartesianPoint()
                {
                    X = new EDMDLengthProperty() { Value = CoordToUnit(boardData, point.X) },
                    Y = new EDMDLengthProperty() { Value = CoordToUnit(boardData, point.Y) },
                };
            }
            else if (shape.ShapeType == GeometricShapeType.Parabola)
            {
                var point = ((ParabolaShape)shape).StartPoint;
                return new EDMDCartesianPoint()
                {
                    X = new EDMDLengthProperty() { Value = CoordToUnit(boardData, point.X) },
                    Y = new EDMDLengthProperty() { Value = CoordToUnit(boardData, point.Y) },
                };
            }
            else if (shape.ShapeType == GeometricShapeType.BSpline)
            {
                var point = ((BSplineShape)shape).StartPoint;
                return new EDMDCartesianPoint()
                {
                    X = new EDMDLengthProperty() { Value = CoordToUnit(boardData, point.X) },
                    Y = new EDMDLengthProperty() { Value = CoordToUnit(boardData, point.Y) },
                };
            }
            else
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Writes a circle as a center point plus a circle-center curve that references it, and
        /// returns the curve id idPrefix_CIRCLE. The center and diameter are converted to export
        /// units.
        /// </summary>
        string WriteCircle(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            string idPrefix,
            CircleShape shape,
            GeometricShape nextShape
        )
        {
            var centerPointId = idPrefix + "_CENTER_POINT";
            var center = shape.Center;
            var centerPoint = new EDMDCartesianPoint()
            {
                id = centerPointId,
                X = new EDMDLengthProperty() { Value = CoordToUnit(boardData, center.X) },
                Y = new EDMDLengthProperty() { Value = CoordToUnit(boardData, center.Y) },
            };
            bodyItems.Add(centerPoint);

            var circleId = idPrefix + "_CIRCLE";
            var diameter = shape.Diameter;
            var circleCenter = new EDMDCircleCenter()
            {
                id = circleId,
                Center = centerPoint.id,
                Diameter = new EDMDLengthProperty() { Value = CoordToUnit(boardData, diameter) },
            };
            bodyItems.Add(circleCenter);

            return circleCenter.id;
        }

        /// <summary>
        /// Writes an arc as an EDMDArc whose parameters are stored in user properties identified by
        /// id rather than by a scoped key. Center and radius are written as board values without
        /// conversion, the angles use the invariant culture, and Clockwise is written as 1 or 0.
        /// </summary>
        string WriteArc(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            string idPrefix,
            ArcShape shape,
            GeometricShape nextShape)
        {
            var arcId = idPrefix + "_ARC";
            var arc = new EDMDArc()
            {
                id = arcId,
                UserProperty = new EDMDUserSimpleProperty[]
                {
                    new EDMDUserSimpleProperty() { id = "CenterX", Value = shape.Center.X.ToString() },
                    new EDMDUserSimpleProperty() { id = "CenterY", Value = shape.Center.Y.ToString() },
                    new EDMDUserSimpleProperty() { id = "StartAngle", Value = shape.StartAngle.ToString(CultureInfo.InvariantCulture) },
                    new EDMDUserSimpleProperty() { id = "EndAngle", Value = shape.EndAngle.ToString(CultureInfo.InvariantCulture) },
                    new EDMDUserSimpleProperty() { id = "Radius", Value = shape.Radius.ToString() },
                    new EDMDUserSimpleProperty() { id = "Clockwise", Value = shape.Clockwise ? "1" : "0" },
                }
            };
            bodyItems.Add(arc);

            return arc.id;
        }

        /// <summary>
        /// Parabola parameters are stored the same way under id idPrefix_PARABOLA, with apex, focus
        /// and the two end points written as unconverted board coordinates.
        /// </summary>
        string WriteParabola(IDesignData boardData, List<EDMDObject> bodyItems, string idPrefix, ParabolaShape shape, GeometricShape nextShape)
        {
            var parabolaId = idPrefix + "_PARABOLA";
            var parabola = new EDMDParabola()
            {
                id = parabolaId,
                UserProperty = new EDMDUserSimpleProperty[]
                {
                    new EDMDUserSimpleProperty() { id = "ApexX", Value = shape.Apex.X.ToString() },
                    new EDMDUserSimpleProperty() { id = "ApexY", Value = shape.Apex.Y.ToString() },
                    new EDMDUserSimpleProperty() { id = "FocusX", Value = shape.Focus.X.ToString() },
                    new EDMDUserSimpleProperty() { id = "FocusY", Value = shape.Focus.Y.ToString() },
                    new EDMDUserSimpleProperty() { id = "StartPointX", Value = shape.StartPoint.X.ToString() },
                    new EDMDUserSimpleProperty() { id = "StartPointY", Value = shape.StartPoint.Y.ToString() },
                    new EDMDUserSimpleProperty() { id = "EndPointX", Value = shape.EndPoint.X.ToString() },
                    new EDMDUserSimpleProperty() { id = "EndPointY", Value = shape.EndPoint.Y.ToString() },
                }
            };
            bodyItems.Add(parabola);

            return parabola.id;
        }

        /// <summary>
        /// Joins numbers with '|' using the invariant culture, with no separator after the last:
        /// {0, 0.5, 1} gives 0|0.5|1, and an empty array gives an empty string.
        /// </summary>
        string GetDoubleListString(double[] list)
        {
            var result = new StringBuilder();
            for (int i = 0; i < list.Length; i++)
            {
                result.Append(list[i].ToString(CultureInfo.InvariantCulture));
                if (i != list.Length - 1)
                {
                    result.Append("|");
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Each point becomes X;Y, and the points are joined with '|': (1,2) and (3,4) give
        /// 1;2|3;4.
        /// </summary>
        string GetBoardPointListString(BoardPoint[] list)
        {
            var result = new StringBuilder();
            for (int i = 0; i < list.Length; i++)
            {
                result.Append(list[i].X.ToString(CultureInfo.InvariantCulture));
                result.Append(";");
                result.Append(list[i].Y.ToString(CultureInfo.InvariantCulture));
                if (i != list.Length - 1)
                {
                    result.Append("|");
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Each handle becomes five ';'-separated fields: position X and Y, tangent angle, and two
        /// tangent magnitudes. Handles are joined with '|', and a null list gives an empty string.
        /// </summary>
        string GetSplineHandleListString(BSplineShapeHandle[] list)
        {
            if (list == null)
            {
                return string.Empty;
            }

            var result = new StringBuilder();
            for (int i = 0; i < list.Length; i++)
            {
                var item = list[i];
                result.Append(item.Position.X.ToString(CultureInfo.InvariantCulture));
                result.Append(";");
                result.Append(item.Position.Y.ToString(CultureInfo.InvariantCulture));
                result.Append(";");
                result.Append(item.TangentAngle.ToString(CultureInfo.InvariantCulture));
                result.Append(";");
                result.Append(item.TangentMagnitude1.ToString(CultureInfo.InvariantCulture));
                result.Append(";");
                result.Append(item.TangentMagnitude2.ToString(CultureInfo.InvariantCulture));
                if (i != list.Length - 1)
                {
                    result.Append("|");
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Stores a B-spline under id idPrefix_SPLINE as user properties: order, the closed flag as
        /// 1 or 0, the unconverted end points, and the knot, control-point and handle lists packed
        /// by the three helpers above.
        /// </summary>
        string WriteBSpline(IDesignData boardData, List<EDMDObject> bodyItems, string idPrefix, BSplineShape shape, GeometricShape nextShape)
        {
            var bsplineId = idPrefix + "_SPLINE";
            var bspline = new EDMDBSplineCurve()
            {
                id = bsplineId,
                UserProperty = new EDMDUserSimpleProperty[]
                {
                    new EDMDUserSimpleProperty() { id = "Order", Value = shape.Order.ToString() },
                    new EDMDUserSimpleProperty() { id = "Closed", Value = shape.Closed? "1": "0" },
                    new EDMDUserSimpleProperty() { id = "StartPointX", Value = shape.StartPoint.X.ToString() },
                    new EDMDUserSimpleProperty() { id = "StartPointY", Value = shape.StartPoint.Y.ToString() },
                    new EDMDUserSimpleProperty() { id = "EndPointX", Value = shape.EndPoint.X.ToString() },
                    new EDMDUserSimpleProperty() { id = "EndPointY", Value = shape.EndPoint.Y.ToString() },
                    new EDMDUserSimpleProperty() { id = "Knots", Value = GetDoubleListString(shape.Knots) },
                    new EDMDUserSimpleProperty() { id = "ContolPoints", Value = GetBoardPointListString(shape.ControlPoints) },
                    new EDMDUserSimpleProperty() { id = "Handles", Value = GetSplineHandleListString(shape.Handles) },
                }
            };
            bodyItems.Add(bspline);

            return bspline.id;
        }

        /// <summary>
        /// Writes an ellipse or an elliptical arc as one EDMDEllipse whose parameters are user
        /// properties, with the IsEllipticalArc flag telling the two apart. A full ellipse gets id
        /// idPrefix_ELLIPSE plus its center and axis points. An arc gets idPrefix_ELLIPTICAL_ARC
        /// and additionally its start, end and direction. Coordinates are written as unconverted
        /// board values.
        /// </summary>
        string WriteEllipseOrEllipticalArc(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            string idPrefix,
            GeometricShape shape,
            GeometricShape nextShape
        )
        {
            var ellipse = shape as EllipseShape;
            var ellipticalArc = shape as EllipticalArcShape;

            var curve = new EDMDEllipse();
            var props = new List<EDMDUserProperty>();
            props.Add(new EDMDUserSimpleProperty() { id = "IsEllipticalArc", Value = ellipticalArc != null ? "1" : "0" });
            // The check is on the class, so a shape that is not an EllipseShape takes the arc
            // branch.
            if (ellipse != null)
            {
                curve.id = idPrefix + "_ELLIPSE";
                props.Add(new EDMDUserSimpleProperty() { id = "CenterX", Value = ellipse.Center.X.ToString() });
                props.Add(new EDMDUserSimpleProperty() { id = "CenterY", Value = ellipse.Center.Y.ToString() });
                props.Add(new EDMDUserSimpleProperty() { id = "MajorAxisPointX", Value = ellipse.MajorAxisPoint.X.ToString() });
                props.Add(new EDMDUserSimpleProperty() { id = "MajorAxisPointY", Value = ellipse.MajorAxisPoint.Y.ToString() });
                props.Add(new EDMDUserSimpleProperty() { id = "MinorAxisPointX", Value = ellipse.MinorAxisPoint.X.ToString() });
                props.Add(new EDMDUserSimpleProperty() { id = "MinorAxisPointY", Value = ellipse.MinorAxisPoint.Y.ToString() });
            }
            else
            {
                curve.id = idPrefix + "_ELLIPTICAL_ARC";
                props.Add(new EDMDUserSimpleProperty() { id = "CenterX", Value = ellipticalArc.Center.X.ToString() });
                props.Add(new EDMDUserSimpleProperty() { id = "CenterY", Value = ellipticalArc.Center.Y.ToString() });
                props.Add(new EDMDUserSimpleProperty() { id = "MajorAxisPointX", Value = ellipticalArc.MajorAxisPoint.X.ToString() });
                props.Add(new EDMDUserSimpleProperty() { id = "MajorAxisPointY", Value = ellipticalArc.MajorAxisPoint.Y.ToString() });
                props.Add(new EDMDUserSimpleProperty() { id = "MinorAxisPointX", Value = ellipticalArc.MinorAxisPoint.X.ToString() });
                props.Add(new EDMDUserSimpleProperty() { id = "MinorAxisPointY", Value = ellipticalArc.MinorAxisPoint.Y.ToString() });
                props.Add(new EDMDUserSimpleProperty() { id = "ArcStartPointX", Value = ellipticalArc.StartPoint.X.ToString() });
                props.Add(new EDMDUserSimpleProperty() { id = "ArcStartPointY", Value = ellipticalArc.StartPoint.Y.ToString() });
                props.Add(new EDMDUserSimpleProperty() { id = "ArcEndPointX", Value = ellipticalArc.EndPoint.X.ToString() });
                props.Add(new EDMDUserSimpleProperty() { id = "ArcEndPointY", Value = ellipticalArc.EndPoint.Y.ToString() });
                props.Add(new EDMDUserSimpleProperty() { id = "Clockwise", Value = ellipticalArc.Clockwise ? "1" : "0" });
            }
            curve.UserProperty = props.ToArray();
            bodyItems.Add(curve);

            return curve.id;
        }

        /// <summary>
        /// Writes a full circular element chain in one call: center point, circle curve, a curve
        /// set with both bounds at 0, and a shape element. It returns the shape element id
        /// idPrefix_SHAPE_ELEMENT.
        /// </summary>
        string WriteCircularShape(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            string idPrefix,
            BoardPoint center,
            int diameter,
            EDMDShapeElementType shapeElementType
        )
        {
            var centerPointId = idPrefix + "_CENTER_POINT";
            var centerPoint = new EDMDCartesianPoint()
            {
                id = centerPointId,
                X = new EDMDLengthProperty() { Value = CoordToUnit(boardData, center.X) },
                Y = new EDMDLengthProperty() { Value = CoordToUnit(boardData, center.Y) },
            };
            bodyItems.Add(centerPoint);

            var circleId = idPrefix + "_CIRCLE";
            var circleCenter = new EDMDCircleCenter()
            {
                id = circleId,
                Center = centerPoint.id,
                Diameter = new EDMDLengthProperty() { Value = CoordToUnit(boardData, diameter) },
            };
            bodyItems.Add(circleCenter);

            var curveSetId = idPrefix + "_CURVESET";
            var curveSet = new EDMDCurveSet2d()
            {
                id = curveSetId,
                ShapeDescriptionType = EDMDShapeDescriptionType.GeometricModel,
                LowerBound = new EDMDLengthProperty() { Value = 0 },
                UpperBound = new EDMDLengthProperty() { Value = 0 },
                DetailedGeometricModelElement = new[] { circleCenter.id }
            };
            bodyItems.Add(curveSet);

            var shapeElementId = idPrefix + "_SHAPE_ELEMENT";
            var shapeElement = new EDMDShapeElement()
            {
                id = shapeElementId,
                ShapeElementType = shapeElementType,
                ShapeElementTypeSpecified = true,
                DefiningShape = curveSet.id,
            };
            bodyItems.Add(shapeElement);

            return shapeElementId;
        }

        /// <summary>
        /// Creates and appends a single item whose Shape references the given id and whose
        /// identifier number equals the item id. Callers point it at a stratum, an assembly
        /// component or a feature, and set further fields on the returned item themselves.
        /// </summary>
        EDMDItem WriteItemForShape(
            List<EDMDObject> bodyItems,
            string id,
            string shapeId)
        {
            var itemId = id;
            var item = new EDMDItem
            {
                id = itemId,
                ItemType = EDMDItemType.single,
                Shape = shapeId,
                Identifier = new EDMDIdentifier[]
                {
                    new EDMDIdentifier()
                    {
                        SystemScope = EcadSystemId,
                        Number = itemId
                    }
                }
            };
            bodyItems.Add(item);

            return item;
        }

        /// <summary>
        /// Creates an assembly item with id idPrefix and one instance, idPrefix_INSTANCE, that
        /// references partItemId. It returns the instance so the caller can add a transform and
        /// properties; the item holds the same instance object, so those later changes are written.
        /// For C1 the item is C1 and the instance C1_INSTANCE.
        /// </summary>
        EDMDItemInstance WriteInstanceItem(
            List<EDMDObject> bodyItems,
            string idPrefix,
            string partInstanceName,
            string partItemId,
            bool baseline,
            bool? accepted,
            string partOriginalName = null,
            string partUniqueID = null
            )
        {
            /*Item Instance*/
            var instanceId = idPrefix;
            EDMDItemInstance componentInstanceName;
            // The extra names are written only when both the original name and the unique id are
            // non-empty; otherwise only the instance name is used.
            if (string.IsNullOrEmpty(partOriginalName) || string.IsNullOrEmpty(partUniqueID))
            {
                componentInstanceName = new EDMDItemInstance()
                {
                    id = instanceId + "_INSTANCE",
                    InstanceName = new EDMDName[]
                    {
                        new EDMDName()
                        {
                            SystemScope = EcadSystemId,
                            ObjectName = partInstanceName
                        },
                    },
                    Name = partInstanceName,
                    Item = partItemId,
                };
            }
            else
            {
                componentInstanceName = new EDMDItemInstance()
                {
                    id = instanceId + "_INSTANCE",
                    InstanceName = new EDMDName[]
                    {
                        new EDMDName()
                        {
                            SystemScope = EcadSystemId,
                            ObjectName = partInstanceName
                        },
                        new EDMDName()
                        {
                            SystemScope = EcadSystemId,
                            ObjectName = partOriginalName
                        },
                        new EDMDName()
                        {
                            SystemScope = EcadSystemId,
                            ObjectName = partUniqueID
                        },
                    },
                    Name = partInstanceName,
                    Item = partItemId,
                };
            }

            var componentItem = new EDMDItem()
            {
                id = instanceId,
                ItemType = EDMDItemType.assembly,
                Identifier = new EDMDIdentifier[]
                {
                    new EDMDIdentifier()
                    {
                        SystemScope = EcadSystemId,
                        Number = instanceId
                    }
                },
                BaseLine = new EDMDLogicProperty[] { new EDMDLogicProperty() { Value = baseline } },
                ItemInstance = new EDMDItemInstance[] { componentInstanceName },
            };
            // Accept is written only when a value is given. ExportDesign passes null accepted
            // sets, and WriteKeepout and the board stratum pass null, so no item in that export
            // carries it.
            if (accepted != null)
            {
                componentItem.Accept = new EDMDLogicProperty[] { new EDMDLogicProperty() { Value = (bool)accepted } };
            }
            bodyItems.Add(componentItem);

            return componentInstanceName;
        }

        /// <summary>
        /// Groups copper regions under the layer object whose name matches the region's layer name.
        /// Regions on names not found among the given layers are dropped. After
        /// PreprocessLayersForExport in TwoLayer mode, only the first layer, the last layer and a
        /// synthetic Dielectric remain, so regions on inner layers are not exported. A null region
        /// list gives null, which WriteLayerCopper checks.
        /// </summary>
        Dictionary<BoardLayer, List<BoardCopperRegion>> GetCopperRegionsByLayers(List<BoardLayer> boardLayers, List<BoardCopperRegion> copperRegions)
        {
            if (copperRegions == null)
            {
                return null;
            }
            var layerNamesMap = new Dictionary<string, BoardLayer>();
            foreach (var boardLayer in boardLayers)
            {
                // Add throws on a repeated name. WriteLayers calls EnsureLayersHaveUniqueNames
                // first, so duplicates are reported there with a clearer message.
                layerNamesMap.Add(boardLayer.Name, boardLayer);
            }

            var result = new Dictionary<BoardLayer, List<BoardCopperRegion>>();
            foreach (var copperRegion in copperRegions)
            {
                BoardLayer layer;
                // A region whose layer name matches none of the exported layers is skipped without
                // error.
                if (layerNamesMap.TryGetValue(copperRegion.LayerName, out layer))
                {
                    List<BoardCopperRegion> layerCopperRegions;
                    // A layer's list is created with its first region, so a layer with no regions
                    // has no entry at all.
                    if (!result.TryGetValue(layer, out layerCopperRegions))
                    {
                        layerCopperRegions = new List<BoardCopperRegion>();
                        result.Add(layer, layerCopperRegions);
                    }

                    layerCopperRegions.Add(copperRegion);
                }
            }

            return result;
        }

        /// <summary>
        /// Groups tracks by layer name the same way, dropping unknown names and returning null for
        /// a null array.
        /// </summary>
        Dictionary<BoardLayer, List<BoardTrack>> GetTracksByLayers(List<BoardLayer> boardLayers, BoardTrack[] tracks)
        {
            if (tracks == null)
            {
                return null;
            }
            var layerNamesMap = new Dictionary<string, BoardLayer>();
            foreach (var boardLayer in boardLayers)
            {
                layerNamesMap.Add(boardLayer.Name, boardLayer);
            }

            var result = new Dictionary<BoardLayer, List<BoardTrack>>();
            foreach (var track in tracks)
            {
                BoardLayer layer;
                if (layerNamesMap.TryGetValue(track.LayerName, out layer))
                {
                    List<BoardTrack> layerCopperRegions;
                    if (!result.TryGetValue(layer, out layerCopperRegions))
                    {
                        layerCopperRegions = new List<BoardTrack>();
                        result.Add(layer, layerCopperRegions);
                    }

                    layerCopperRegions.Add(track);
                }
            }

            return result;
        }

        /// <summary>
        /// Groups each via under both its start and its end layer, so a through via appears on the
        /// two layers it names and is written on each. Layers in between get nothing. When the
        /// start and end names are equal, the via is added twice to that layer's list.
        /// </summary>
        Dictionary<BoardLayer, List<BoardVia>> GetViasByLayers(List<BoardLayer> boardLayers, BoardVia[] boardVias)
        {
            if (boardVias == null)
            {
                return null;
            }
            var layerNamesMap = new Dictionary<string, BoardLayer>();
            foreach (var boardLayer in boardLayers)
            {
                layerNamesMap.Add(boardLayer.Name, boardLayer);
            }

            var result = new Dictionary<BoardLayer, List<BoardVia>>();
            foreach (var via in boardVias)
            {
                {
                    BoardLayer layer;
                    if (layerNamesMap.TryGetValue(via.StartLayerName, out layer))
                    {
                        List<BoardVia> layerVias;
                        if (!result.TryGetValue(layer, out layerVias))
                        {
                            layerVias = new List<BoardVia>();
                            result.Add(layer, layerVias);
                        }

                        layerVias.Add(via);
                    }
                }
                {
                    BoardLayer layer;
                    if (layerNamesMap.TryGetValue(via.EndLayerName, out layer))
                    {
                        List<BoardVia> layerVias;
                        if (!result.TryGetValue(layer, out layerVias))
                        {
                            layerVias = new List<BoardVia>();
                            result.Add(layer, layerVias);
                        }

                        layerVias.Add(via);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Reduces the layer stack to suit the export mode. External returns the list unchanged.
        /// TwoLayer keeps the first and last layers with a synthetic dielectric between them whose
        /// thickness is the rest of the board: a 1600 board with outer layers of 35 each gives
        /// 1530. Any other mode returns a single dielectric core of the full board thickness, with
        /// no copper layers.
        /// </summary>
        List<BoardLayer> PreprocessLayersForExport(List<BoardLayer> layers, LayersExportMode exportMode, int boardThickness)
        {
            if (exportMode == LayersExportMode.External)
            {
                return layers;
            }

            var result = new List<BoardLayer>();
            if (exportMode == LayersExportMode.TwoLayer)
            {
                // First throws on an empty list. With one layer, first and last are the same
                // object, which then appears twice and fails the unique-name check in WriteLayers.
                var first = layers.First();
                var last = layers.Last();
                var dielectricLayer = new BoardLayer()
                {
                    LayerPosition = BoardLayerPosition.Internal,
                    LayerType = BoardLayerType.Dielectric,
                    Name = "Dielectric",
                    Thickness = boardThickness - (first.Thickness + last.Thickness),
                };
                result.Add(first);
                result.Add(dielectricLayer);
                result.Add(last);
            }
            else
            {
                /* Core */
                result.Add(new BoardLayer()
                {
                    LayerPosition = BoardLayerPosition.Internal,
                    LayerType = BoardLayerType.Dielectric,
                    Name = "Dielectric",
                    Thickness = boardThickness,
                });
            }

            return result;
        }

        /// <summary>
        /// Writes every outline and hole shape of one region and yields each shape element id.
        /// Because it is an iterator, nothing is written until the result is enumerated;
        /// WriteLayerCopper enumerates it fully inside its try block. The instance counter in the
        /// prefix rises once per shape across all regions and layers: a pad on layer TOP with one
        /// outline and one hole, starting at 7, gives PAD_TOP_SHAPE_7 and PAD_TOP_SHAPE_8__CUTOUT.
        /// </summary>
        IEnumerable<string> WriteCopperRegion(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            BoardCopperRegion region,
            string idPrefix,
            int thickness,
            int newThickness
        )
        {
            if (region == null)
            {
                yield break;
            }
            // Shapes are dictionary keys, with the value flag marking holes. A key repeated across
            // outlines and holes makes Add throw.
            var regionShapes = new Dictionary<GeometricShape, bool>();
            foreach (var outlineShape in region.OutlineShapes)
            {
                regionShapes.Add(outlineShape, false);
            }
            if (region.HoleShapes != null)
            {
                foreach (var holeShape in region.HoleShapes)
                {
                    regionShapes.Add(holeShape, true);
                }
            }
            // Pad regions get a PAD_ prefix in front of the layer prefix; other region types have
            // none.
            var prefix = (region.RegionType == BoardCopperRegionType.Pad) ? "PAD_" : "";
            foreach (var shapeData in regionShapes)
            {
                var shape = shapeData.Key;
                // Hole shapes get the __CUTOUT suffix, the same marker WriteLayerVias uses for via
                // drills.
                var postfix = shapeData.Value ? "__CUTOUT" : "";

                var localPrefix = prefix + idPrefix + "_SHAPE_" + copperRegionIndex + postfix;
                // Unlike WriteShape, which tests the class, this tests ShapeType before wrapping.
                // The cast below relies on a Complex ShapeType meaning a ComplexShape object.
                if (shape.ShapeType != GeometricShapeType.Complex)
                {
                    shape = new ComplexShape() { Shapes = new[] { shape } };
                }

                var shapeGeometryIds = WriteComplexShapeGeometry(boardData, bodyItems, localPrefix, (ComplexShape)shape);
                // The bounds are the layer's stacked lower and upper thickness, so region shapes
                // span the layer's full height.
                var shapeElementId = WriteComplexShapeElement(
                                     boardData, bodyItems, localPrefix, thickness, newThickness, shapeGeometryIds,
                                     EDMDShapeElementType.FeatureShapeElement);
                yield return shapeElementId;
                // This runs when the consumer asks for the next element, which AddRange keeps
                // doing until the end, so each yielded shape advances the counter.
                copperRegionIndex++;
            }
        }

        /// <summary>
        /// Adds the shape elements of every copper region mapped to this layer to its element list,
        /// wrapping any failure with the region type. A null map, or a layer without regions, adds
        /// nothing.
        /// </summary>
        int WriteLayerCopper(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            Dictionary<BoardLayer, List<BoardCopperRegion>> copperRegionsByLayers,
            BoardLayer layer,
            List<string> layerShapeElementIds,
            string idPrefix,
            int thickness,
            int newThickness
            )
        {
            List<BoardCopperRegion> layerCopperRegions;
            if (copperRegionsByLayers != null && copperRegionsByLayers.TryGetValue(layer, out layerCopperRegions))
            {
                foreach (var copperRegion in layerCopperRegions)
                {
                    try
                    {
                        layerShapeElementIds.AddRange(WriteCopperRegion(boardData, bodyItems, copperRegion, idPrefix,
                        thickness, newThickness));
                    }
                    catch (Exception exception)
                    {
                        throw new InformationMessageException("Exception while export copper region: " + copperRegion.RegionType.ToString(), exception);
                    }
                }
            }

            // The list is this layer's own and holds only its copper region shapes so far, so the
            // count is this layer's alone. WriteLayerTracks checks it for zero.
            return layerShapeElementIds.Count;
        }

        /// <summary>
        /// Writes two feature elements per via on this layer: the copper pad as a circle of the
        /// copper diameter, and the drill as a circle of the hole diameter marked __CUTOUT. Both
        /// span the layer's height. For layer TOP and its first via the prefixes are TOP_VIA_0 and
        /// TOP_VIA_0_HOLE__CUTOUT. The returned count lets WriteLayerTracks tell whether the layer
        /// received any vias.
        /// </summary>
        int WriteLayerVias(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            bool do_NotWriteActualCopperGeometry,
            Dictionary<BoardLayer, List<BoardVia>> viasByLayers,
            BoardLayer layer,
            List<string> layerShapeElementIds,
            string idPrefix,
            int thickness,
            int newThickness
            )
        {
            var viaIndex = 0;
            List<BoardVia> layerVias;
            if (viasByLayers != null && viasByLayers.TryGetValue(layer, out layerVias))
            {
                foreach (var via in layerVias)
                {
                    try
                    {
                        /* copper */
                        {
                            string[] shapeGeometryIds;
                            var localPrefix = idPrefix + "_VIA_" + viaIndex;

                            var shape = new ComplexShape()
                            {
                                Shapes = new GeometricShape[]
                                {
                                    new CircleShape()
                                    {
                                        Center = via.Location,
                                        Diameter = via.CopperDiameter,
                                    }
                                }
                            };

                            // When actual copper geometry is not wanted, the element is written
                            // with a curve set that has no geometry. ExportDesign passes false
                            // here, so the circles are written.
                            if (do_NotWriteActualCopperGeometry)
                            {
                                shapeGeometryIds = null;
                            }
                            else
                            {
                                shapeGeometryIds = WriteComplexShapeGeometry(boardData, bodyItems, localPrefix, shape);
                            }
                            var shapeElementId = WriteComplexShapeElement(boardData, bodyItems, localPrefix, thickness,
                                newThickness, shapeGeometryIds, EDMDShapeElementType.FeatureShapeElement);

                            layerShapeElementIds.Add(shapeElementId);
                        }
                        /* hole */
                        {
                            string[] shapeGeometryIds;
                            var localPrefix = idPrefix + "_VIA_" + viaIndex + "_HOLE__CUTOUT";

                            var shape = new ComplexShape()
                            {
                                Shapes = new GeometricShape[]
                                {
                                    new CircleShape()
                                    {
                                        Center = via.Location,
                                        Diameter = via.HoleDiameter,
                                    }
                                }
                            };

                            if (do_NotWriteActualCopperGeometry)
                            {
                                shapeGeometryIds = null;
                            }
                            else
                            {
                                shapeGeometryIds = WriteComplexShapeGeometry(boardData, bodyItems, localPrefix, shape);
                            }
                            var shapeElementId = WriteComplexShapeElement(boardData, bodyItems, localPrefix, thickness,
                                newThickness, shapeGeometryIds, EDMDShapeElementType.FeatureShapeElement);

                            layerShapeElementIds.Add(shapeElementId);
                        }

                        // A via is counted only after both of its elements succeed. The index
                        // restarts for each layer, and the layer name in the prefix keeps ids
                        // apart.
                        viaIndex++;
                    }
                    catch (Exception exception)
                    {
                        // Wraps any failure with the via's location in board coordinates.
                        throw new InformationMessageException("Exception while export via at position " + via.Location.X.ToString() + "," + via.Location.Y.ToString(), exception);
                    }
                }
            }

            return viaIndex;
        }

        /// <summary>
        /// Writes each track on this layer as an open polyline TRACE_n carrying the net name and
        /// converted width, plus a shape element whose only geometry id is that polyline. The track
        /// index comes in and goes back out, so numbering continues across layers: if the first
        /// layer processed has three tracks (TRACE_0 to TRACE_2), the next layer starts at TRACE_3.
        /// A plane layer that ends up with no copper at all is filled with the board outline
        /// instead.
        /// </summary>
        int WriteLayerTracks(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            bool do_NotWriteActualCopperGeometry,
            Dictionary<BoardLayer, List<BoardTrack>> tracksByLayers,
            BoardLayer layer,
            List<string> layerShapeElementIds,
            string idPrefix,
            int thickness,
            int newThickness,
            int trackIndex,
            int copperRegionIndex,
            int viaIndex,
            string[] boardOutlineShapeGeometryIds
            )
        {
            List<BoardTrack> layerTracks = null;
            if (tracksByLayers != null)
            {
                // A layer with no tracks has no entry, so layerTracks stays null. An empty list
                // cannot occur, because lists are created with their first track.
                tracksByLayers.TryGetValue(layer, out layerTracks);
            }
            if (layerTracks != null)
            {
                foreach (var track in layerTracks)
                {
                    var polylineShape = new PolylineShape() { Points = track.Points };
                    var localPrefix = "TRACE_" + trackIndex;
                    /* Create trace item */
                    var trace = WritePolyline(boardData, bodyItems, localPrefix, polylineShape, null, use_IdPrefixAsId: true, do_NotCloseShape: true);
                    // Name and thickness are set on the returned object after it was appended to
                    // the body; it is the same object, so both are written.
                    trace.Name = track.NetName;
                    trace.Thickness = new EDMDLengthProperty() { Value = CoordToUnit(boardData, track.Width) };
                    /* Create Shape Element */
                    var shapeElementId = WriteComplexShapeElement(
                        boardData, bodyItems, localPrefix, thickness, newThickness, new[] { localPrefix }, EDMDShapeElementType.FeatureShapeElement);
                    layerShapeElementIds.Add(shapeElementId);

                    trackIndex++;
                }
            }

            // Fallback for a plane with no tracks, regions or vias. The board-outline geometry
            // written once in WriteLayers is reused, with this layer's thickness bounds and the
            // layer prefix for the element ids.
            if (layer.LayerType == BoardLayerType.Plane && layerTracks == null && copperRegionIndex == 0 && viaIndex == 0)
            {
                /* Create Board Shape */
                var shapeElementId = WriteComplexShapeElement(
                    boardData, bodyItems, idPrefix, thickness, newThickness, boardOutlineShapeGeometryIds, EDMDShapeElementType.FeatureShapeElement);
                layerShapeElementIds.Add(shapeElementId);
            }
            return trackIndex;
        }

        /// <summary>
        /// Writes the layer stack as strata, from the last layer in the list to the first, stacking
        /// heights from zero so each layer spans from its running lower thickness up to that value
        /// plus its own thickness. In TwoLayer mode with layers of 35, 1530 and 35, the last layer
        /// spans 0 to 35, the dielectric 35 to 1565, and the first layer 1565 to 1600. The first
        /// dielectric reached becomes the board body, with an item and a BoardOutline instance.
        /// Layer summaries and the optional split-line, region and bending-line strings are added
        /// at the end.
        /// </summary>
        void WriteLayers(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            LayersExportMode exportMode,
            bool do_NotWriteActualCopperGeometry,
            List<EDMDUserProperty> designSummaryProperties
            )
        {
            if (boardData.BoardOutline == null)
            {
                // Without an outline, no stratum is written and the layer summary strings are
                // skipped as well.
                return;
            }

            var layers = PreprocessLayersForExport(boardData.BoardLayers, exportMode, boardData.BoardThickness);
            // Checked before the grouping helpers, whose dictionaries would otherwise throw a less
            // descriptive error on a duplicate name.
            EnsureLayersHaveUniqueNames(layers);

            // The board-outline geometry is written once, and its ids are shared by every
            // dielectric element and any empty plane.
            string[] boardOutlineShapeGeometryIds = WriteComplexShapeGeometry(boardData, bodyItems, "BOARD_OUTLINE", boardData.BoardOutline);
            bool boardShapeCreated = false;
            var thickness = 0;
            int layerIndex = 0;
            int trackIndex = 0;

            var copperRegionsByLayers = GetCopperRegionsByLayers(layers, boardData.CopperRegions);
            var tracksByLayers = GetTracksByLayers(layers, boardData.Tracks);
            var viasByLayers = GetViasByLayers(layers, boardData.Vias);

            // Iterating from the end makes the last listed layer the bottom of the stack and gives
            // it stratum LAYER_0.
            for (var layerIndexInt = layers.Count - 1; layerIndexInt >= 0; layerIndexInt--)
            {
                try
                {
                    var layer = layers[layerIndexInt];
                    // The layer name becomes the id prefix, uppercased with spaces turned into
                    // underscores: Top Layer gives TOP_LAYER.
                    var idPrefix = layer.Name.ToUpperInvariant().Replace(' ', '_');

                    // The upper bound for this layer is the running thickness plus the layer's own
                    // thickness.
                    var newThickness = thickness + layer.Thickness;
                    // A fresh list for each layer, which is why the count WriteLayerCopper returns
                    // covers this layer only.
                    List<string> layerShapeElementIds = new List<string>();
                    switch (layer.LayerType)
                    {
                        case BoardLayerType.Dielectric:
                            {
                                // A dielectric layer carries only the outline shape, between its
                                // stacked bounds.
                                var shapeElementId = WriteComplexShapeElement(boardData, bodyItems, idPrefix, thickness, newThickness, boardOutlineShapeGeometryIds, EDMDShapeElementType.FeatureShapeElement);
                                layerShapeElementIds.Add(shapeElementId);
                                break;
                            }
                        default:
                            {
                                // The order matters: regions, then vias, then tracks, because
                                // WriteLayerTracks needs the two earlier counts to decide on the
                                // plane fallback.
                                var copperRegionIndex = WriteLayerCopper(boardData, bodyItems, copperRegionsByLayers, layer, layerShapeElementIds,
                                    idPrefix, thickness, newThickness);

                                var viaIndex = WriteLayerVias(boardData, bodyItems, do_NotWriteActualCopperGeometry, viasByLayers, layer,
                                    layerShapeElementIds, idPrefix, thickness, newThickness);

                                trackIndex = WriteLayerTracks(boardData, bodyItems, do_NotWriteActualCopperGeometry, tracksByLayers, layer,
                                    layerShapeElementIds, idPrefix, thickness, newThickness, trackIndex, copperRegionIndex, viaIndex, boardOutlineShapeGeometryIds);

                                break;
                            }
                    }

                    // Advanced only after the layer's elements are written, so they used the old
                    // value as their lower bound.
                    thickness = newThickness;

                    // Stratum ids count processed layers, not list positions, so the last listed
                    // layer is LAYER_0.
                    var stratumIdPrefix = "LAYER_" + layerIndex;
                    var stratumTechnologyId = stratumIdPrefix + "_TECHNOLOGY";
                    layerIndex++;

                    EDMDLayerPositionType layerPositionType;
                    EDMDStratumSurfaceDesignation stratumSurfaceDesignation;
                    // Maps the board position to an EDMD layer position and surface. An unknown
                    // position throws, and the catch below wraps it with the layer name.
                    switch (layer.LayerPosition)
                    {
                        case BoardLayerPosition.Top:
                            layerPositionType = EDMDLayerPositionType.Primary;
                            stratumSurfaceDesignation = EDMDStratumSurfaceDesignation.PrimarySurface;
                            break;
                        case BoardLayerPosition.Bottom:
                            layerPositionType = EDMDLayerPositionType.Secondary;
                            stratumSurfaceDesignation = EDMDStratumSurfaceDesignation.SecondarySurface;
                            break;
                        case BoardLayerPosition.Internal:
                            layerPositionType = EDMDLayerPositionType.Internal;
                            stratumSurfaceDesignation = EDMDStratumSurfaceDesignation.AverageSurface;
                            break;
                        default:
                            throw new Exception();
                    }

                    var stratumTechnology = new EDMDStratumTechnology()
                    {
                        id = stratumTechnologyId,
                        TechnologyType = EDMDStratumTechnologyType.Design,
                        LayerPurpose = layer.LayerType == BoardLayerType.Dielectric ? EDMDLayerPurpose.Dielectric : EDMDLayerPurpose.Conductive,
                        LayerPositionType = layerPositionType,
                    };
                    bodyItems.Add(stratumTechnology);

                    bool isBoardStratum = false;
                    // Only the first dielectric in processing order, which is the lowest one, is
                    // marked as the board.
                    if (!boardShapeCreated && layer.LayerType == BoardLayerType.Dielectric)
                    {
                        boardShapeCreated = true;
                        isBoardStratum = true;
                    }

                    var layerStratum = new EDMDStratum()
                    {
                        id = stratumIdPrefix,
                        Name = layer.Name,
                        ShapeElement = layerShapeElementIds.ToArray(),
                        StratumType = EDMDStratumType.DesignLayerStratum,
                        StratumSurfaceDesignation = stratumSurfaceDesignation,
                        StratumSurfaceDesignationSpecified = true,
                        StratumTechnology = stratumTechnologyId
                    };
                    bodyItems.Add(layerStratum);

                    if (isBoardStratum)
                    {
                        // The board item is named by the layer prefix and shaped by the stratum.
                        // Its assembly item uses the prefix plus _ASSEMBLY, with instance name
                        // BoardOutline and no Accept value.
                        var boardStratumItem = WriteItemForShape(bodyItems, idPrefix, stratumIdPrefix);
                        var boardStratumInstance = WriteInstanceItem(bodyItems, idPrefix + "_ASSEMBLY", "BoardOutline", boardStratumItem.id, baseline: true, accepted: null,
                            partOriginalName: null, partUniqueID: null);
                        /* rules */
                        boardStratumInstance.UserProperty = new EDMDUserSimpleProperty[]
                        {
                            new EDMDUserSimpleProperty()
                            {
                                // THICKNESS is the board's total thickness, converted to export
                                // units and formatted with the invariant culture.
                                Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "THICKNESS" }, },
                                Value = CoordToUnit(boardData, boardData.BoardThickness).ToString(CultureInfo.InvariantCulture),
                            },
                            new EDMDUserSimpleProperty()
                            {
                                Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "TYPE" }, },
                                Value = "BOARDOUTLINE",
                            }
                        };
                    }
                }
                catch (Exception exception)
                {
                    // Inner failures, which are often already wrapped, are wrapped again with the
                    // layer name, so the message chain runs from the layer down to the shape.
                    throw new InformationMessageException("Exception while export layer: " + layers[layerIndexInt].Name, exception);
                }
            }

            // The summary strings are added only after every layer has been written, so a failure
            // in an earlier layer leaves them out.
            WriteSummaryString(designSummaryProperties, "BoardCopperLayers", GetBoardCopperLayersString(boardData.CopperLayers));
            WriteSummaryString(designSummaryProperties, "BoardLayers", GetBoardLayersString(boardData.BoardLayers));

            // The optional collections are serialized only when present and non-empty.
            if (boardData.BoardSplitLines != null && boardData.BoardSplitLines.Count > 0)
            {
                WriteSummaryString(designSummaryProperties, "BoardSplitLines", GetJsonSerializedString(boardData.BoardSplitLines));
            }

            if (boardData.BoardRegions != null && boardData.BoardRegions.Count > 0)
            {
                WriteSummaryString(designSummaryProperties, "BoardRegions", GetJsonSerializedString(boardData.BoardRegions));
            }

            if (boardData.BoardBendingLines != null && boardData.BoardBendingLines.Count > 0)
            {
                WriteSummaryString(designSummaryProperties, "BoardBendingLines", GetJsonSerializedString(boardData.BoardBendingLines));
            }
        }

        /// <summary>The shapes a region's outline may hold, which the JSON serializer must know by name.</summary>
        internal static readonly Type[] ShapeTypes = typeof(GeometricShape).Assembly.GetTypes().Where(t => typeof(GeometricShape).IsAssignableFrom(t) && !t.IsAbstract).ToArray();

        /// <summary>
        /// Serializes any value to JSON with the shape classes as known types, so geometric shapes
        /// held in the data are written with their concrete type. A null value gives an empty
        /// string.
        /// </summary>
        private string GetJsonSerializedString<T>(T value)
        {
            if (value == null)
            {
                return "";
            }

            var ser = new DataContractJsonSerializer(typeof(T), ShapeTypes);
            using (var ms = new MemoryStream())
            {
                ser.WriteObject(ms, value);
                ms.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                return new StreamReader(ms).ReadToEnd();
            }
        }

        /// <summary>
        /// Serializes the type's key-value properties through tuple contracts. Null properties give
        /// null, and the caller then skips the Properties entry.
        /// </summary>
        string GetComponentTypePropertiesString(BoardComponentType componentType)
        {
            var properties = componentType.Properties;
            if (properties == null)
            {
                return null;
            }

            var ser = new DataContractJsonSerializer(typeof(TupleDataContract<string, string>[]));
            using (var ms = new MemoryStream())
            {
                var data = properties.Select(x => new TupleDataContract<string, string>(x)).ToArray();
                ser.WriteObject(ms, data);
                ms.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                return new StreamReader(ms).ReadToEnd();
            }
        }

        /// <summary>
        /// Serializes the body's 3D model data. Null data gives null, which is still written as the
        /// ComponentBodyModelData value.
        /// </summary>
        string Get3dBodyModelString(Board3dBodyModelData data)
        {
            if (data == null)
            {
                return null;
            }

            var ser = new DataContractJsonSerializer(typeof(Board3dBodyModelDataContract));
            using (var ms = new MemoryStream())
            {
                var dataContract = new Board3dBodyModelDataContract(data);
                ser.WriteObject(ms, dataContract);
                ms.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                return new StreamReader(ms).ReadToEnd();
            }
        }

        /// <summary>
        /// Writes a component type as a physical assembly component that references the body shape
        /// element, plus a single item pointing at it with package name and rules. The two ids
        /// differ in case: type res0603 gives component RES0603_COMPONENT but item res0603, and
        /// each instance references that item.
        /// </summary>
        EDMDItem WriteComponentTypePart(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            BoardComponentType componentType,
            string shapeElementId
        )
        {
            var componentTypeId = componentType.Id;
            var componentName = componentTypeId.ToUpperInvariant() + "_COMPONENT";
            var componentInst = new EDMDAssemblyComponent()
            {
                id = componentName,
                ShapeElement = new[] { shapeElementId },
                AssemblyComponentType = EDMDAssemblyComponentType.Physical,
                AssemblyComponentTypeSpecified = true,
            };
            bodyItems.Add(componentInst);

            var componentTypePart = WriteItemForShape(bodyItems, componentType.Id, componentInst.id);

            componentTypePart.PackageName = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = componentTypeId } };
            var componentRules = new EDMDUserSimpleProperty[]
            {
                new EDMDUserSimpleProperty()
                {
                    // HEIGHT is converted to export units, PARTNUM is the type id, and
                    // CompanyComponentId is null unless the type has one.
                    Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "ComponentBodyModelData" }, },
                    Value = Get3dBodyModelString(componentType.BodyShape.ModelData),
                },
                new EDMDUserSimpleProperty()
                {
                    Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "HEIGHT" }, },
                    Value = CoordToUnit(boardData, componentType.BodyShape.Height).ToString(CultureInfo.InvariantCulture),
                },
                new EDMDUserSimpleProperty()
                {
                    Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "PARTNUM" }, },
                    Value = componentTypeId,
                },
                new EDMDUserSimpleProperty()
                {
                    Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "CompanyComponentId" }, },
                    Value = componentType.HasCCID ? componentType.CompanyComponentId : null,
                },
            };
            var props = new List<EDMDUserSimpleProperty>(componentRules);
            var properties = GetComponentTypePropertiesString(componentType);
            // The optional entries follow the fixed four: Properties when the JSON text is
            // non-empty, and the model file hash when model data exists.
            if (!string.IsNullOrEmpty(properties))
            {
                props.Add(new EDMDUserSimpleProperty()
                {
                    Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "Properties" }, },
                    Value = properties,
                });
            }

            if (componentType.BodyShape.ModelData != null)
            {
                props.Add(new EDMDUserSimpleProperty()
                {
                    Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "ComponentBodyModelFileHash" }, },
                    Value = componentType.BodyShape.ModelData.ModelFileHash,
                });
            }
            componentTypePart.UserProperty = props.ToArray();

            return componentTypePart;
        }

        /// <summary>
        /// Writes a hole as a plated or unplated inter-stratum feature that references its shape
        /// element, plus a single part item. For extended designator h1 the feature is H1_FEATURE
        /// and the part H1_PART. Diameter, width and height are written as unconverted board values
        /// using the invariant culture.
        /// </summary>
        EDMDItem WriteHolePart(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            BoardHole hole,
            string shapeElementId
        )
        {
            var featureId = hole.ExtendedDesignator.ToUpperInvariant() + "_FEATURE";
            var interStratum = new EDMDInterStratumFeature()
            {
                id = featureId,
                ShapeElement = new[] { shapeElementId },
                InterStratumFeatureType = hole.IsPlated ? EDMDInterStratumFeatureType.PlatedHole : EDMDInterStratumFeatureType.UnplatedHole
            };

            var interStratumFeatureProps = new EDMDUserSimpleProperty[]
            {
                    new EDMDUserSimpleProperty()
                    {
                        Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "HoleType" } },
                        Value = hole.HoleType.DeclaredName(),
                    },
                    new EDMDUserSimpleProperty()
                    {
                        Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "HoleDiameter" } },
                        Value = hole.Diameter.ToString(CultureInfo.InvariantCulture),
                    },
            };

            var props = new List<EDMDUserProperty>(interStratumFeatureProps);

            props.Add(new EDMDUserSimpleProperty()
            {
                Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "HoleWidth" } },
                Value = hole.Size.X.ToString(CultureInfo.InvariantCulture),
            });
            props.Add(new EDMDUserSimpleProperty()
            {
                Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "HoleHeight" } },
                Value = hole.Size.Y.ToString(CultureInfo.InvariantCulture),
            });

            interStratum.UserProperty = props.ToArray();
            bodyItems.Add(interStratum);

            var partId = hole.ExtendedDesignator.ToUpperInvariant() + "_PART";
            var part = WriteItemForShape(bodyItems, partId, interStratum.id);

            return part;
        }

        /// <summary>
        /// Writes a cutout as an inter-stratum feature of type Cutout with IsCutout set to 1, plus
        /// a part item. For designator k2 the ids are K2_FEATURE and K2_PART.
        /// </summary>
        EDMDItem WriteCutoutPart(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            BoardCutout cutout,
            string shapeElementId
        )
        {
            var featureId = cutout.Designator.ToUpperInvariant() + "_FEATURE";
            var interStratum = new EDMDInterStratumFeature()
            {
                id = featureId,
                ShapeElement = new[] { shapeElementId },
                InterStratumFeatureType = EDMDInterStratumFeatureType.Cutout
            };

            interStratum.UserProperty = new EDMDUserSimpleProperty[]
            {
                new EDMDUserSimpleProperty()
                {
                    Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "IsCutout" } },
                    Value = "1",
                }
            };
            bodyItems.Add(interStratum);

            var partId = cutout.Designator.ToUpperInvariant() + "_PART";
            var part = WriteItemForShape(bodyItems, partId, interStratum.id);

            return part;
        }

        /// <summary>
        /// Writes a keep-out feature for one purpose, plus its part item, with ids idPrefix_FEATURE
        /// and idPrefix_PART.
        /// </summary>
        EDMDItem WriteKeepoutPart(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            BoardKeepout keepout,
            string idPrefix,
            EDMDKeepConstraintPurpose purpose,
            string shapeElementId
        )
        {
            var featureId = idPrefix + "_FEATURE";
            var keepOut = new EDMDKeepOut()
            {
                id = featureId,
                ShapeElement = new[] { shapeElementId },
                Purpose = new[] { purpose },
            };
            bodyItems.Add(keepOut);

            var partId = idPrefix + "_PART";
            var part = WriteItemForShape(bodyItems, partId, keepOut.id);

            return part;
        }

        /// <summary>
        /// Writes each component type that has a body shape, then one instance per component with
        /// its transform and rules. Types without a body are skipped along with all their
        /// components. The top and bottom stratum names are the first and last Mixed layers in list
        /// order. With a single Mixed layer both names are that layer; with no Mixed layer, or
        /// fewer than two layers, no STRATUMNAME is written.
        /// </summary>
        void WriteComponents(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            IEnumerable<BoardComponentType> componentTypes,
            bool baseline,
            ISet<BoardComponent> acceptedComponents
            )
        {
            string topLayerName = null;
            string bottomLayerName = null;
            if (boardData.BoardLayers.Count >= 2)
            {
                var topCopperLayer = boardData.BoardLayers.FirstOrDefault(x => x.LayerType == BoardLayerType.Mixed);
                if (topCopperLayer != null)
                {
                    topLayerName = topCopperLayer.Name;
                }
                var bottomCopperLayer = boardData.BoardLayers.LastOrDefault(x => x.LayerType == BoardLayerType.Mixed);
                if (bottomCopperLayer != null)
                {
                    bottomLayerName = bottomCopperLayer.Name;
                }
            }

            foreach (var componentType in componentTypes.Where(ct => ct.BodyShape != null))
            {
                try
                {
                    var localPrefix = componentType.Id.ToUpperInvariant();
                    var bodyShape = componentType.BodyShape;
                    // Body geometry uses the prefix ID_GEOMETRY and spans from standoff to height
                    // as a PartFeature.
                    var shapeElementId = WriteShape(boardData, bodyItems, localPrefix + "_GEOMETRY", bodyShape.Shape, bodyShape.StandoffHeight, bodyShape.Height, EDMDShapeElementType.PartFeature);
                    /* Create component type item */
                    var componentTypePart = WriteComponentTypePart(boardData, bodyItems, componentType, shapeElementId);

                    /* Create components */
                    foreach (var component in componentType.Components)
                    {
                        try
                        {
                            // The instance item's id is the component id and its instance id is
                            // that plus _INSTANCE. It is named by designator and points at the
                            // type item.
                            var componentInstanceName = WriteInstanceItem(bodyItems, component.Id, component.Designator, componentTypePart.id, baseline,
                                (acceptedComponents != null) ? acceptedComponents.Contains(component) : (bool?)null);

                            /* transformation */
                            componentInstanceName.Transformation = GetTransformation(boardData, component.Location, component.Rotation, component.Placement);

                            // Boolean flags are written as True or False; the invariant culture
                            // does not change boolean text.
                            var componentRulesList = new EDMDUserSimpleProperty[]
                            {
                                new EDMDUserSimpleProperty()
                                {
                                    Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "IsFree3dBody" }, },
                                    Value = component.IsFree3DBody.ToString(CultureInfo.InvariantCulture),
                                },
                                new EDMDUserSimpleProperty()
                                {
                                    Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "IsLocked" }, },
                                    Value = component.IsLocked.ToString(CultureInfo.InvariantCulture),
                                },
                            };
                            var componentRules = new List<EDMDUserProperty>(componentRulesList);
                            // The free 3D body rotations and standoff are written only for
                            // components flagged as free bodies.
                            if (component.IsFree3DBody)
                            {
                                componentRules.AddRange(new EDMDUserSimpleProperty[]
                                {
                                    new EDMDUserSimpleProperty()
                                    {
                                        Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "Free3dBody_RotationX" }, },
                                        Value = component.Free3DBody_RotationX.ToString(CultureInfo.InvariantCulture),
                                    },
                                    new EDMDUserSimpleProperty()
                                    {
                                        Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "Free3dBody_RotationY" }, },
                                        Value = component.Free3DBody_RotationY.ToString(CultureInfo.InvariantCulture),
                                    },
                                    new EDMDUserSimpleProperty()
                                    {
                                        Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "Free3dBody_RotationZ" }, },
                                        Value = component.Free3DBody_RotationZ.ToString(CultureInfo.InvariantCulture),
                                    },
                                    new EDMDUserSimpleProperty()
                                    {
                                        Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "Free3dBody_StandoffHeight" }, },
                                        Value = component.Free3DBody_StandoffHeight.ToString(CultureInfo.InvariantCulture),
                                    },
                                });
                            }

                            // Top placement selects the top layer name; any other placement
                            // selects the bottom one.
                            if (topLayerName != null && bottomLayerName != null)
                            {
                                componentRules.Add(new EDMDUserSimpleProperty()
                                {
                                    Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "STRATUMNAME" }, },
                                    Value = (component.Placement == BoardComponentPlacement.Top) ? topLayerName : bottomLayerName,
                                });
                            }
                            if (!string.IsNullOrEmpty(component.BoardRegionName))
                            {
                                componentRules.Add(new EDMDUserSimpleProperty()
                                {
                                    Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "BoardRegion" }, },
                                    Value = component.BoardRegionName,
                                });
                            }
                            // Replaces any properties on the instance with the full list assembled
                            // above.
                            componentInstanceName.UserProperty = componentRules.ToArray();
                        }
                        catch (Exception exception)
                        {
                            // A component failure is wrapped with its designator, then wrapped
                            // again by the outer catch with the type id.
                            throw new InformationMessageException("Exception while export component : " + component.Designator, exception);
                        }
                    }
                }
                catch (Exception exception)
                {
                    throw new InformationMessageException("Exception while export ComponentType: " + componentType.Id, exception);
                }
            }
        }

        /// <summary>
        /// Writes each hole as geometry, feature, part and instance. For h1 the objects are
        /// H1_GEOMETRY_CURVESET, H1_GEOMETRY_SHAPE_ELEMENT, H1_FEATURE, H1_PART, item H1_INSTANCE
        /// and instance H1_INSTANCE_INSTANCE. Holes lie flat, with both height bounds at 0, and are
        /// placed with Top placement, so they are never mirrored.
        /// </summary>
        void WriteHoles(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            IEnumerable<BoardHole> holes,
            bool baseline,
            ISet<BoardHole> acceptedHoles
            )
        {
            foreach (var hole in holes)
            {
                try
                {
                    var localPrefix = hole.ExtendedDesignator?.ToUpperInvariant();
                    // This string is passed to WriteShape as the prefix, and WriteShape appends
                    // _CURVESET and _SHAPE_ELEMENT to it.
                    var shapeElementId = localPrefix + "_GEOMETRY";

                    // The hole outline is obtained from the geometry service for this hole.
                    var holeShape = boardGeometryService.GetHoleShape(hole);

                    var holeShapeRef = WriteShape(boardData, bodyItems, shapeElementId, holeShape, 0, 0,
                        EDMDShapeElementType.ComponentTerminal);
                    var holePart = WriteHolePart(boardData, bodyItems, hole, holeShapeRef);

                    /* Create items */
                    var holeInstanceName = WriteInstanceItem(bodyItems, localPrefix + "_INSTANCE", hole.Designator, holePart.id, baseline,
                        (acceptedHoles != null) ? acceptedHoles.Contains(hole) : (bool?)null, hole.OriginalDesignator, hole.UniqueID);

                    // The associated-part property is set only when a component designator is
                    // given; otherwise the instance has no user properties.
                    if (hole.AssociatedComponentDesignator != null)
                    {
                        holeInstanceName.UserProperty = new EDMDUserSimpleProperty[]
                        {
                            new EDMDUserSimpleProperty()
                            {
                                Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "ICMIDX_ATTRIBUTE_HOLE_ASSOCIATED_PART" }, },
                                Value = hole.AssociatedComponentDesignator,
                            },
                        };
                    }

                    /* transformation */
                    holeInstanceName.Transformation = GetTransformation(boardData, hole.Location, hole.Rotation, BoardComponentPlacement.Top);
                }
                catch (Exception exception)
                {
                    throw new InformationMessageException("Exception while export hole: " + hole.Designator, exception);
                }
            }
        }

        /// <summary>
        /// Follows the same chain as WriteHoles, keyed by the uppercased designator and using the
        /// cutout's own shape. Instances carry only the instance name and are placed with Top
        /// placement.
        /// </summary>
        void WriteCutouts(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            IEnumerable<BoardCutout> cutouts,
            bool baseline,
            ISet<BoardCutout> acceptedCutouts
            )
        {
            foreach (var cutout in cutouts)
            {
                try
                {
                    var localPrefix = cutout.Designator.ToUpperInvariant();
                    var shapeElementId = localPrefix + "_GEOMETRY";

                    var cutoutShapeRef = WriteShape(boardData, bodyItems, shapeElementId, cutout.Shape, 0,
                        0, EDMDShapeElementType.ComponentTerminal);
                    var cutoutPart = WriteCutoutPart(boardData, bodyItems, cutout, cutoutShapeRef);

                    /* Create items */
                    var cutoutInstanceName = WriteInstanceItem(bodyItems, localPrefix + "_INSTANCE", cutout.Designator, cutoutPart.id, baseline,
                        (acceptedCutouts != null) ? acceptedCutouts.Contains(cutout) : (bool?)null);

                    /* transformation */
                    cutoutInstanceName.Transformation = GetTransformation(boardData, cutout.Location, cutout.Rotation, BoardComponentPlacement.Top);
                }
                catch (Exception exception)
                {
                    throw new InformationMessageException("Exception while export cutout: " + cutout.Designator, exception);
                }
            }
        }

        /// <summary>
        /// Writes the part and instance for one keep-out purpose and records the side as TOP,
        /// BOTTOM, or ALL for any other placement. Accept is never set here.
        /// </summary>
        void WriteKeepout(IDesignData boardData, List<EDMDObject> bodyItems, BoardKeepout keepout, string idPrefix, string shapeElementId, EDMDKeepConstraintPurpose purpose, bool baseline)
        {
            var part = WriteKeepoutPart(boardData, bodyItems, keepout, idPrefix, purpose, shapeElementId);
            var instanceName = WriteInstanceItem(bodyItems, idPrefix + "_INSTANCE", idPrefix, part.id, baseline, null);
            string side;
            switch (keepout.Placement)
            {
                case BoardComponentPlacement.Top:
                    side = "TOP";
                    break;
                case BoardComponentPlacement.Bottom:
                    side = "BOTTOM";
                    break;
                default:
                    side = "ALL";
                    break;
            }
            /* Side */
            instanceName.UserProperty = new EDMDUserSimpleProperty[]
            {
                new EDMDUserSimpleProperty()
                {
                    Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "SIDE" }, },
                    Value = side,
                }
            };
        }

        /// <summary>
        /// Writes each keep-out's geometry once and two keep-out features on it: one for component
        /// placement and one for routing. For the first keep-out the geometry element is
        /// KEEPOUT_0_GEOMETRY_SHAPE_ELEMENT and the two instance items are
        /// KEEPOUT_0_COMPONENT_INSTANCE and KEEPOUT_0_ROUTE_INSTANCE. The index counts keep-outs,
        /// so ids follow list order.
        /// </summary>
        void WriteKeepouts(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            IEnumerable<BoardKeepout> keepouts,
            bool baseline
            )
        {
            var keepoutIndex = 0;
            foreach (var keepout in keepouts)
            {
                var localPrefix = "KEEPOUT_" + keepoutIndex;
                var shapeElementId = localPrefix + "_GEOMETRY";

                var cutoutShapeRef = WriteShape(boardData, bodyItems, shapeElementId, keepout.Shape, 0,
                    0, EDMDShapeElementType.NonFeatureShapeElement);
                WriteKeepout(boardData, bodyItems, keepout, localPrefix + "_COMPONENT", cutoutShapeRef,
                    EDMDKeepConstraintPurpose.ComponentPlacement, baseline);
                WriteKeepout(boardData, bodyItems, keepout, localPrefix + "_ROUTE", cutoutShapeRef,
                    EDMDKeepConstraintPurpose.Route, baseline);
                keepoutIndex++;
            }
        }

        /// <summary>
        /// Same as WriteComponentTypePart, except that no assembly component type is set; ids and
        /// rules follow the same pattern.
        /// </summary>
        EDMDItem WriteVariantComponentTypePart(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            BoardComponentType componentType,
            string shapeElementId
        )
        {
            var componentTypeId = componentType.Id;
            var componentName = componentTypeId.ToUpperInvariant() + "_COMPONENT";
            var componentInst = new EDMDAssemblyComponent()
            {
                id = componentName,
                ShapeElement = new[] { shapeElementId },
            };
            bodyItems.Add(componentInst);

            var componentTypePart = WriteItemForShape(bodyItems, componentType.Id, componentInst.id);

            componentTypePart.PackageName = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = componentTypeId } };
            var componentRules = new EDMDUserSimpleProperty[]
            {
                new EDMDUserSimpleProperty()
                {
                    Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "ComponentBodyModelData" }, },
                    Value = Get3dBodyModelString(componentType.BodyShape.ModelData),
                },
                new EDMDUserSimpleProperty()
                {
                    Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "HEIGHT" }, },
                    Value = CoordToUnit(boardData, componentType.BodyShape.Height).ToString(CultureInfo.InvariantCulture),
                },
                new EDMDUserSimpleProperty()
                {
                    Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "PARTNUM" }, },
                    Value = componentTypeId,
                },
                new EDMDUserSimpleProperty()
                {
                    Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "CompanyComponentId" }, },
                    Value = componentType.HasCCID ? componentType.CompanyComponentId : null,
                },
            };
            var props = new List<EDMDUserSimpleProperty>(componentRules);
            var properties = GetComponentTypePropertiesString(componentType);
            if (!string.IsNullOrEmpty(properties))
            {
                props.Add(new EDMDUserSimpleProperty()
                {
                    Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "Properties" }, },
                    Value = properties,
                });
            }

            if (componentType.BodyShape.ModelData != null)
            {
                props.Add(new EDMDUserSimpleProperty()
                {
                    Key = new EDMDName[] { new EDMDName() { SystemScope = EcadSystemId, ObjectName = "ComponentBodyModelFileHash" }, },
                    Value = componentType.BodyShape.ModelData.ModelFileHash,
                });
            }
            componentTypePart.UserProperty = props.ToArray();

            return componentTypePart;
        }

        /// <summary>
        /// Writes a variant as one single item named _PROJECT_VARIANT_ followed by the variant
        /// name. Its instances are the variations, built immediately by ToArray.
        /// </summary>
        void WriteProjectVariant(IDesignData boardData, List<EDMDObject> bodyItems, BoardVariant variant)
        {
            var projectVariantId = $"_PROJECT_VARIANT_{variant.Name}";

            var projectVariant = new EDMDItem()
            {
                id = projectVariantId,
                Name = projectVariantId,
                Description = variant.Description,
                ItemType = EDMDItemType.single,
                ItemInstance = variant.Variations.Select(c => CreateComponentVariation(boardData, c, projectVariantId)).ToArray(),
            };
            bodyItems.Add(projectVariant);
        }

        /// <summary>
        /// Each variation becomes an instance named by its designator, with the serialized
        /// variation text as its description. Variant A with designator R1 gives
        /// _PROJECT_VARIANT_A_COMPONENT_VARIATION_R1.
        /// </summary>
        EDMDItemInstance CreateComponentVariation(IDesignData boardData, ComponentVariation componentVariation, string prefix)
        {
            var instanceName = $"{prefix}_COMPONENT_VARIATION_{componentVariation.Designator}";
            var instance = new EDMDItemInstance()
            {
                id = instanceName,
                Name = instanceName,
                InstanceName = new EDMDName[]
                {
                    new EDMDName()
                    {
                        SystemScope = EcadSystemId,
                        ObjectName = componentVariation.Designator
                    },
                },
                Description = GetComponentVariationString(componentVariation),
            };
            return instance;
        }

        string GetComponentVariationString(ComponentVariation data)
        {
            // A null variation gives a null description instead of calling SaveToString.
            if (data == null)
            {
                return null;
            }
            return data.SaveToString();
        }

        /// <summary>
        /// Writes the variant component library first, then the variants. Library types without a
        /// body shape are skipped without error, and failures are wrapped with the type id or the
        /// variant name.
        /// </summary>
        void WriteVariants(
            IDesignData boardData,
            List<EDMDObject> bodyItems,
            BoardVariants variants)
        {
            foreach (var componentType in variants.ComponentTypeVariantLibrary)
            {
                try
                {
                    var localPrefix = componentType.Id.ToUpperInvariant();
                    var bodyShape = componentType.BodyShape;
                    if (bodyShape != null)
                    {
                        var shapeElementId = WriteShape(boardData, bodyItems, localPrefix + "_GEOMETRY", bodyShape.Shape,
                            bodyShape.StandoffHeight, bodyShape.Height, EDMDShapeElementType.PartFeature);
                        /* Create component type item */
                        WriteVariantComponentTypePart(boardData, bodyItems, componentType, shapeElementId);
                    }
                }
                catch (Exception exception)
                {
                    throw new InformationMessageException("Exception while export variant ComponentType: " + componentType.Id, exception);
                }
            }

            foreach (var variant in variants.Variants)
            {
                try
                {
                    /* Create project variant */
                    WriteProjectVariant(boardData, bodyItems, variant);
                }
                catch (Exception exception)
                {
                    throw new InformationMessageException("Exception while export project variant: " + variant.Name, exception);
                }
            }
        }

        EDMDTransformation GetTransformation(IDesignData boardData, BoardPoint location, double rotation, BoardComponentPlacement placement)
        {
            // Builds a 2D placement from a rotation in degrees. At 90 degrees on Top, cos comes
            // out near 6e-17 and is snapped to 0, giving xx 0, xy -1, yx 1, yy 0. On Bottom at 0
            // degrees, yy becomes -1 and yx stays 0. The translation is the location converted to
            // export units, Z included.
            var angle = MathUtilities.DegreesToRadians(rotation);
            var radSin = Math.Sin(angle);
            var radCos = Math.Cos(angle);
            // Values within 1e-7 of zero are snapped to zero, so quarter turns produce exact 0
            // entries.
            if (Math.Abs(radCos) < 0.0000001)
            {
                radCos = 0;
            }
            if (Math.Abs(radSin) < 0.0000001)
            {
                radSin = 0;
            }

            /* rotated cos */
            var xx = radCos;
            var xy = -radSin;
            var yx = radSin;
            // Bottom placement mirrors by negating the second row, yy and yx. yx is left alone when
            // sin is exactly 0 (rotations of 0 or 180), where it is already 0.
            var yy = radCos * (placement == BoardComponentPlacement.Top ? 1 : -1);
            /* mirror */
            if (radSin != 0)
            {
                yx *= placement == BoardComponentPlacement.Top ? 1 : -1;
            }
            return new EDMDTransformation()
            {
                xx = xx,
                xy = xy,
                yx = yx,
                yy = yy,
                tx = new EDMDLengthProperty() { Value = CoordToUnit(boardData, location.X) },
                ty = new EDMDLengthProperty() { Value = CoordToUnit(boardData, location.Y) },
                tz = new EDMDLengthProperty() { Value = CoordToUnit(boardData, location.Z) },
            };
        }

        /// <summary>
        /// Throws one exception naming every duplicated layer name, quoted and comma-separated:
        /// layers A, B, A, C, C give 'A', 'C'. The grouping query runs twice, once to count and
        /// once to list.
        /// </summary>
        void EnsureLayersHaveUniqueNames(IEnumerable<BoardLayer> layers)
        {
            var duplicatedLayers = layers.GroupBy(x => x.Name).Where(x => x.Count() > 1);
            var duplicatedLayersCount = duplicatedLayers.Count();
            if (duplicatedLayersCount == 0)
            {
                return;
            }
            var duplicatedLayerNames = string.Empty;
            int counter = 0;
            foreach (var duplicatedLayerName in duplicatedLayers)
            {
                duplicatedLayerNames += string.Format("'{0}'", duplicatedLayerName.Key);
                if (counter < duplicatedLayersCount - 1)
                {
                    duplicatedLayerNames += ", ";
                }

                counter++;
            }
            throw new Exception("Cannot export board layers with non-unique names: " + duplicatedLayerNames + ".");
        }

        /// <summary>
        /// Runs the full board export. The local progress helper advances the bar and returns false
        /// when the user has cancelled; without progress data it always continues. A cancelled
        /// export returns without writing anything to targetStream.
        /// </summary>
        public void ExportDesign(IDesignData collaborationDataOriginal, Stream targetStream, UiProgressData progressData = null)
        {
            bool UpdateProgress(UiProgressData progress)
            {
                if (progress != null)
                {
                    progress.IncProgress();
                    return !progress.Cancelled;
                }
                return true;
            }

            /* coord */
            collaborationDataOriginal.Unit = BoardUnitType.AdCoord;

            // The unit assignment above changes the caller's object, and collaborationData below
            // is the same reference, so the caller's data remains set to AdCoord after the export.
            // The region counter is reset so each export numbers copper shapes from 0 again.
            copperRegionIndex = 0;

            // The calls below advance progress at most ten times.
            progressData?.StartNewProgress("Exporting data", 20);

            var collaborationData = collaborationDataOriginal;
            // The header starts with only the creator system; WriteLengthUnit and WriteIdxVersion
            // fill in the unit and version.
            var dataSet = new EDMDDataSet()
            {
                ProcessInstruction = new EDMDProcessInstruction[] { new EDMDProcessInstructionSendInformation() },
                Header = new EDMDHeader() { CreatorSystem = "product v xx.xx" },
            };
            var bodyItems = new List<EDMDObject>();
            var designSummaryProperties = new List<EDMDUserProperty>();

            // The system object goes first; its id scopes the keyed names written afterwards.
            WriteEdmdSystem(bodyItems);
            WriteLengthUnit(collaborationData, dataSet.Header, bodyItems, designSummaryProperties);
            WriteIdxVersion(dataSet.Header);

            // Stopping here leaves the partly filled lists unused and the stream untouched.
            if (!UpdateProgress(progressData))
            {
                return;
            }

            WriteCoordinateSystemTranslation(collaborationData, designSummaryProperties);
            WriteBoardOrigin(collaborationData, designSummaryProperties);

            if (!UpdateProgress(progressData))
            {
                return;
            }

            // baseline true goes into the BaseLine of each assembly item built by
            // WriteInstanceItem. Its negation, false, is the do-not-write-copper flag, so full
            // copper geometry is exported. It also enables the via-hole step below.
            bool baseline = true;
            WriteLayers(collaborationData, bodyItems, collaborationData.LayersExportMode, !baseline, designSummaryProperties);

            if (!UpdateProgress(progressData))
            {
                return;
            }
            // Null accepted sets mean no Accept value on components, holes and cutouts.
            WriteComponents(collaborationData, bodyItems, collaborationData.ComponentTypes, baseline, null);

            if (!UpdateProgress(progressData))
            {
                return;
            }
            WriteHoles(collaborationData, bodyItems, collaborationData.Holes, baseline, null);

            if (!UpdateProgress(progressData))
            {
                return;
            }
            WriteCutouts(collaborationData, bodyItems, collaborationData.Cutouts, baseline, null);

            if (!UpdateProgress(progressData))
            {
                return;
            }
            // Keep-outs are written only when the collection exists.
            if (collaborationData.BoardKeepouts != null)
            {
                WriteKeepouts(collaborationData, bodyItems, collaborationData.BoardKeepouts, baseline);
            }

            if (!UpdateProgress(progressData))
            {
                return;
            }

            if (baseline && collaborationData.Vias != null)
            {
                // Every via also becomes a plated circular hole VIA_n at its location, with the
                // via's hole diameter, and is written through WriteHoles like board holes. The
                // index here restarts at 0 and is separate from the per-layer via prefixes.
                var holesFromVias = new List<BoardHole>();
                var viaIndex = 0;
                foreach (var via in collaborationData.Vias)
                {
                    holesFromVias.Add(new BoardHole()
                    {
                        Designator = "VIA_" + viaIndex,
                        Diameter = via.HoleDiameter,
                        HoleType = HoleType.Circle,
                        IsPlated = true,
                        Location = via.Location
                    });
                    viaIndex++;
                }
                WriteHoles(collaborationData, bodyItems, holesFromVias, baseline, null);
            }

            if (!UpdateProgress(progressData))
            {
                return;
            }

            // Variants are optional and are written after all physical objects.
            if (collaborationData.Variants != null)
            {
                WriteVariants(collaborationData, bodyItems, collaborationData.Variants);
            }


            // The summary object is built last, after the layers have added their strings, because
            // WriteDesignSummary takes an array snapshot of the list.
            WriteBoardNameAndRevision(collaborationData, designSummaryProperties, 1);
            WriteBoardColor(collaborationData, designSummaryProperties);
            WriteDesignSummary(designSummaryProperties.ToArray(), bodyItems);

            // All collected objects become the body, in the order they were appended.
            dataSet.Body = new EDMDDataSetBody() { Items = bodyItems.ToArray() };

            if (!UpdateProgress(progressData))
            {
                return;
            }
            // Writing to the stream is left to the imported service. The final progress step's
            // result is not checked because nothing follows it.
            dataSerializationService.SaveData(dataSet, targetStream);

            UpdateProgress(progressData);
        }

        /// <summary>
        /// Exports a multiboard design without progress reporting or unit changes: header, system,
        /// unit and summary objects, then one assembly item per child, numbered by position.
        /// Transforms are copied as stored, with no unit conversion.
        /// </summary>
        public void ExportMBADesign(IMbaDesignData designData, Stream targetStream)
        {
            var dataSet = new EDMDDataSet()
            {
                ProcessInstruction = new EDMDProcessInstruction[] { new EDMDProcessInstructionSendInformation() },
                Header = CreateHeader("product v xx.xx", designData.Unit, "2.0", "MBA")
            };
            var bodyItems = new List<EDMDObject>();
            bodyItems.Add(EdmdSystem());
            bodyItems.Add(EdmdLength(designData.Unit));
            bodyItems.Add(DesignSummary(designData, designData.Unit, 1));

            var index = 0;
            foreach (var mbaObject in designData.Children)
            {
                WriteMbaObject(bodyItems, mbaObject, index++);
            }

            dataSet.Body = new EDMDDataSetBody() { Items = bodyItems.ToArray() };

            dataSerializationService.SaveData(dataSet, targetStream);
        }
    }
}
