/*
 * Builds an EDMD data set from board collaboration data and writes it to a file through the
 * serialization service. SaveCollaborationData exports the whole board: header and unit, one
 * stratum per layer, components, holes, cutouts, keepouts and a design summary. SaveChanges writes
 * a change transaction and a body that holds only the objects named in a DataChanges list. Both
 * methods collect every emitted object in one bodyItems list and every summary property in a
 * second list, and wrap the summary into an external source last. Object ids are built by
 * appending suffixes to prefixes, and later objects refer to earlier ones by those ids, so a
 * prefix reused in one data set gives clashing ids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.EdmdCollaboration.Interfaces;
using IdxSchema2;
using EDP;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using Melnotro.Designer.Mechatronic.Contracts;
// 021 holds newer types of these names; this module uses its own.
using IDataSerializationService = Melnotro.Designer.EdmdCollaboration.Interfaces.IDataSerializationService;
using DataExportContext = Melnotro.Designer.EdmdCollaboration.Interfaces.DataExportContext;
using DataImportContext = Melnotro.Designer.EdmdCollaboration.Interfaces.DataImportContext;
using WorkflowState = Melnotro.Designer.EdmdCollaboration.Interfaces.WorkflowState;
using IChangeIndicationService = Melnotro.Designer.EdmdCollaboration.Interfaces.IChangeIndicationService;
using IUiService = Melnotro.Designer.EdmdCollaboration.Interfaces.IUiService;

namespace Melnotro.Designer.EdmdCollaboration
{
    /// <summary>
    /// MEF export: composition supplies this class as the IDataExportService and fills the two
    /// [Import] fields; if the class is created by hand, both fields stay null.
    /// </summary>
    [Export(typeof(IDataExportService))]
    internal class DataExportService : IDataExportService
    {
        /// <summary>
        /// Shared system scope. WriteEdmdSystem writes it as the EDMDSystem id, and every name and
        /// identifier below uses it as SystemScope, so every scoped name points at that one system
        /// object.
        /// </summary>
        private const String EcadSystemId = "ECAD_SYSTEM";

        /// <summary>
        /// Supplies ProductVersion for the header CreatorSystem and for history records, and
        /// UserLogin for history records.
        /// </summary>
        [Import]
        private IHostingService hostingService = null;

        /// <summary>
        /// Serializes change lists and history records into property payloads, and writes the
        /// finished data set to the output stream.
        /// </summary>
        [Import]
        private IDataSerializationService dataSerializationService = null;

        /// <summary>
        /// Call this only after every summary property has been added. The caller passes an array
        /// snapshot, so properties added afterwards do not reach the file. The external source has
        /// a fixed id, so it is added once per data set.
        /// </summary>
        private void WriteDesignSummary(EDMDUserProperty[] designSummaryProperties, List<EDMDObject> bodyItems)
        {
            EDMDExternalSource extSource = new EDMDExternalSource
            {
                id = "DESIGN_SUMMARY_EXTERNAL_SOURCE",
                Name = "IDX_DESIGN_SUMMARY",
                UserProperty = designSummaryProperties
            };

            bodyItems.Add(extSource);
        }

        /// <summary>
        /// Adds two summary properties: the design file name and the revision as text.
        /// SaveCollaborationData passes revision 1; SaveChanges passes 2 and takes the file name
        /// from the IDX data.
        /// </summary>
        private void WriteBoardNameAndRevision(ICollaborationData boardData, List<EDMDUserProperty> designSummaryProperties,
            int revision)
        {
            designSummaryProperties.Add(new EDMDUserSimpleProperty
            {
                Key = new EDMDName[]
                {
                    new EDMDName
                    {
                        SystemScope = EcadSystemId,
                        ObjectName = "IDX_DESIGN_FILE"
                    }
                },
                Value = boardData.DesignFileName
            });

            designSummaryProperties.Add(new EDMDUserSimpleProperty
            {
                Key = new EDMDName[]
                {
                    new EDMDName
                    {
                        SystemScope = EcadSystemId,
                        ObjectName = "IDX_DESIGN_REV"
                    }
                },
                Value = revision.ToString()
            });
        }

        /// <summary>
        /// Writes the unit in three places that must agree: the header's global unit id, a body
        /// unit object carrying that same id, and a summary property naming the unit. CoordToUnit
        /// converts into this same unit, so every length written later is in the unit declared
        /// here.
        /// </summary>
        private void WriteLengthUnit(ICollaborationData boardData, EDMDHeader header, List<EDMDObject> bodyItems,
            List<EDMDUserProperty> designSummaryProperties)
        {
            header.GlobalUnitLength = "LENGTH_UNIT_ITEM";

            EDMDUnitLengthFundamental fundamental;
            string unitString;

            // Imperial maps to mil and Metric to mm. Coord maps to microinch, and its coordinates
            // are written unscaled. Any other unit value throws.
            switch (boardData.Unit)
            {
                case BoardUnitType.Imperial:
                    fundamental = EDMDUnitLengthFundamental.mil;
                    unitString = "IDX_DESIGN_SUMMARY_UNITS_MIL";
                    break;

                case BoardUnitType.Metric:
                    fundamental = EDMDUnitLengthFundamental.mm;
                    unitString = "IDX_DESIGN_SUMMARY_UNITS_MM";
                    break;

                case BoardUnitType.Coord:
                    fundamental = EDMDUnitLengthFundamental.microinch;
                    unitString = "IDX_DESIGN_SUMMARY_UNITS_AD_COORD";
                    break;

                default:
                    throw new Exception();
            }

            EDMDUnitLength unit = new EDMDUnitLength
            {
                id = "LENGTH_UNIT_ITEM",
                Fundamental = fundamental,
                FundamentalSpecified = true
            };

            bodyItems.Add(unit);

            designSummaryProperties.Add(new EDMDUserSimpleProperty
            {
                Key = new EDMDName[]
                {
                    new EDMDName
                    {
                        SystemScope = EcadSystemId,
                        ObjectName = "IDX_DESIGN_UNITS"
                    }
                },
                Value = unitString
            });
        }

        /// <summary>
        /// Replaces the header's whole UserProperty array with a single version entry, so any
        /// header property set before this call is lost.
        /// </summary>
        private void WriteIdxVersion(EDMDHeader header)
        {
            header.UserProperty = new EDMDUserSimpleProperty[]
            {
                new EDMDUserSimpleProperty
                {
                    Key = new EDMDName[]
                    {
                        new EDMDName
                        {
                            SystemScope = EcadSystemId,
                            ObjectName = "IDX_VERSION"
                        }
                    },
                    Value = "2.0"
                }
            };
        }

        /// <summary>
        /// Like the other state writers below it, adds one summary property holding the value's
        /// ToString text. SaveCollaborationData calls these only when the export reason is saving
        /// collaboration state.
        /// </summary>
        private void WriteWorkflowState(ICollaborationData collaborationData, List<EDMDUserProperty> designSummaryProperties)
        {
            designSummaryProperties.Add(new EDMDUserSimpleProperty
            {
                Key = new EDMDName[]
                {
                    new EDMDName
                    {
                        SystemScope = EcadSystemId,
                        ObjectName = "AD_EDMD_WORKFLOW_STATE"
                    }
                },
                Value = collaborationData.WorkflowState.ToString()
            });
        }

        private void WriteLayersExportMode(ICollaborationData collaborationData, List<EDMDUserProperty> designSummaryProperties)
        {
            designSummaryProperties.Add(new EDMDUserSimpleProperty
            {
                Key = new EDMDName[]
                {
                    new EDMDName
                    {
                        SystemScope = EcadSystemId,
                        ObjectName = "AD_LAYERS_EXPORT_MODE"
                    }
                },
                Value = collaborationData.LayersExportMode.ToString()
            });
        }

        private void WriteCopperExportFeatures(ICollaborationData collaborationData, List<EDMDUserProperty> designSummaryProperties)
        {
            designSummaryProperties.Add(new EDMDUserSimpleProperty
            {
                Key = new EDMDName[]
                {
                    new EDMDName
                    {
                        SystemScope = EcadSystemId,
                        ObjectName = "AD_COPPER_EXPORT_FEATURES"
                    }
                },
                Value = collaborationData.CopperExportFeatures.ToString()
            });
        }

        private void WriteCollaborationFlags(ICollaborationData collaborationData, List<EDMDUserProperty> designSummaryProperties)
        {
            designSummaryProperties.Add(new EDMDUserSimpleProperty
            {
                Key = new EDMDName[]
                {
                    new EDMDName
                    {
                        SystemScope = EcadSystemId,
                        ObjectName = "AD_COLLABORATION_FLAGS"
                    }
                },
                Value = collaborationData.CollaborationFlags.ToString()
            });
        }

        private void WriteCoordinateSystemTranslation(ICollaborationData collaborationData, List<EDMDUserProperty> designSummaryProperties)
        {
            designSummaryProperties.Add(new EDMDUserSimpleProperty
            {
                Key = new EDMDName[]
                {
                    new EDMDName
                    {
                        SystemScope = EcadSystemId,
                        ObjectName = "AD_COORDINATE_SYSTEM_TRANSLATION"
                    }
                },
                Value = collaborationData.CoordinateSystemTranslation.ToString()
            });
        }

        /// <summary>
        /// Stamps each change item with a new history record before serializing the list. This
        /// changes the caller's DataChanges: each save appends one more record to each item's
        /// History. When DataChanges is null, the summary gets no changes property.
        /// </summary>
        private void WriteChangeItems(ICollaborationData collaborationData, List<EDMDUserProperty> designSummaryProperties)
        {
            if (collaborationData.DataChanges == null)
                return;

            foreach (DataChangeItem changeItem in collaborationData.DataChanges.Items)
                changeItem.History = GetHistoryForChangeItem(changeItem);

            designSummaryProperties.Add(new EDMDUserAnyProperty
            {
                Key = new EDMDName[]
                {
                    new EDMDName
                    {
                        SystemScope = EcadSystemId,
                        ObjectName = "AD_EDMD_CHANGES"
                    }
                },
                Value = new EDMDUserAnyPropertyValue
                {
                    Any = dataSerializationService.SerializeDataChanges(collaborationData.DataChanges)
                }
            });
        }

        /// <summary>
        /// ADToolName serves both as the system's GlobalName and as the tool name in history
        /// records.
        /// </summary>
        private void WriteEdmdSystem(List<EDMDObject> bodyItems)
        {
            bodyItems.Add(new EDMDSystem { id = EcadSystemId, GlobalName = ADToolName });
        }

        /// <summary>
        /// Converts an integer coordinate into the board's unit; every length written by this class
        /// goes through here.
        /// </summary>
        private double CoordToUnit(ICollaborationData boardData, int value)
        {
            return CoordToUnit(boardData.Unit, value);
        }

        /// <summary>
        /// Coord returns the integer unchanged as a double, with no scaling. An unknown unit
        /// throws, the same as in WriteLengthUnit.
        /// </summary>
        private double CoordToUnit(BoardUnitType unit, int value)
        {
            switch (unit)
            {
                case BoardUnitType.Imperial:
                    return Utils.CoordToMils(value);

                case BoardUnitType.Metric:
                    return Utils.CoordToMMs(value);

                case BoardUnitType.Coord:
                    return value;

                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Writes each sub-shape of a complex shape and returns their geometry ids in order, for a
        /// curve set to list. Each sub-shape receives the one after it, wrapping from last to
        /// first, so its writer can join its end to that start; with three shapes the pairs are
        /// 0→1, 1→2 and 2→0. A lone shape gets no next shape, and an empty shape list gives an
        /// empty array.
        /// </summary>
        private string[] WriteComplexShapeGeometry(ICollaborationData boardData, List<EDMDObject> bodyItems,
            string idPrefix, ComplexShape shape, bool dontExcludeClosePoints = false)
        {
            // The flag is set to true here whatever the caller passes, so each polyline keeps all
            // of its points.
            dontExcludeClosePoints = true;

            List<String> geometryIds = new List<string>();
            var len = shape.Shapes.Length;
            for (int shapeIndex = 0; shapeIndex < len; shapeIndex++)
            {
                GeometricShape currentShape = shape.Shapes[shapeIndex];
                GeometricShape nextShape = null;
                if (shapeIndex < (len - 1))
                    nextShape = shape.Shapes[shapeIndex + 1];
                else if (len > 1)
                    nextShape = shape.Shapes[0];

                // Sub-shape ids have the form prefix_SHAPE_index, for example
                // BOARD_OUTLINE_SHAPE_0, and each writer appends its own suffix to that.
                string shapeIdPrefix = idPrefix + "_SHAPE_" + shapeIndex;

                String shapeId = WriteShape(boardData, bodyItems, shapeIdPrefix, currentShape, nextShape, dontExcludeClosePoints);
                geometryIds.Add(shapeId);
            }
            return geometryIds.ToArray();
        }

        /// <summary>
        /// Puts the geometry ids into a curve set bounded by the two heights, then adds a shape
        /// element that points at the curve set, and returns the element id for a stratum or
        /// feature to list. Both ids are derived from idPrefix. The heights go through CoordToUnit
        /// like any other length.
        /// </summary>
        private String WriteComplexShapeElement(ICollaborationData boardData, List<EDMDObject> bodyItems,
            string idPrefix, int standoffHeight, int height, String[] geometryIds, EDMDShapeElementType shapeElementType)
        {
            string curveSetId = idPrefix + "_CURVESET";

            EDMDCurveSet2d shape28DCurveSet = new EDMDCurveSet2d()
            {
                id = curveSetId,
                ShapeDescriptionType = EDMDShapeDescriptionType.GeometricModel,
                LowerBound = new EDMDLengthProperty { Value = CoordToUnit(boardData, standoffHeight) },
                UpperBound = new EDMDLengthProperty { Value = CoordToUnit(boardData, height) }
            };

            // When the ids are null (copper geometry suppressed), the curve set keeps its height
            // bounds but lists no geometry.
            if (geometryIds != null)
                shape28DCurveSet.DetailedGeometricModelElement = geometryIds.ToArray();

            bodyItems.Add(shape28DCurveSet);

            string shapeElementId = idPrefix + "_SHAPE_ELEMENT";

            EDMDShapeElement shapeElement = new EDMDShapeElement
            {
                id = shapeElementId,
                ShapeElementType = shapeElementType,
                ShapeElementTypeSpecified = true,
                DefiningShape = curveSetId
            };

            bodyItems.Add(shapeElement);

            return shapeElementId;
        }

        private String WriteComplexShape(ICollaborationData boardData, List<EDMDObject> bodyItems, string idPrefix,
            ComplexShape shape, int standoffHeight, int height, EDMDShapeElementType shapeElementType)
        {
            // The geometry must be written first, because the element lists the ids it returns.
            var geometryIds = WriteComplexShapeGeometry(boardData, bodyItems, idPrefix, shape);
            return WriteComplexShapeElement(boardData, bodyItems, idPrefix, standoffHeight, height, geometryIds, shapeElementType);
        }

        /// <summary>
        /// Dispatches on ShapeType and returns the id that other objects should reference. A
        /// Complex shape reaches the throw, so complex shapes must first be flattened through
        /// WriteComplexShapeGeometry.
        /// </summary>
        private string WriteShape(ICollaborationData boardData, List<EDMDObject> bodyItems, string idPrefix,
            GeometricShape shape, GeometricShape nextShape, bool dontExcludeClosePoints = false)
        {
            dontExcludeClosePoints = true;

            switch (shape.ShapeType)
            {
                case GeometricShapeType.Polyline:
                    return WritePolyline(boardData, bodyItems, idPrefix, (PolylineShape)shape, nextShape,
                        dontExcludeClosePoints).id;

                case GeometricShapeType.Circle:
                    return WriteCircle(boardData, bodyItems, idPrefix, (CircleShape)shape, nextShape);

                case GeometricShapeType.Arc:
                    return WriteArc(boardData, bodyItems, idPrefix, (ArcShape)shape, nextShape);
            }

            throw new Exception();
        }

        /// <summary>
        /// Writes each vertex as a point with id prefix_POINT_i and a polyline listing the point
        /// ids in order. The end is chosen in one of three ways. With a next shape, that shape's
        /// start is written as an extra point so the outline joins it. With no next shape and more
        /// than two vertices, point 0's id is repeated to close the line unless dontCloseShape is
        /// set. Otherwise the line stays open. The polyline id is idPrefix, with _POLYLINE appended
        /// unless useIdPrefixAsId is set.
        /// </summary>
        private EDMDPolyLine WritePolyline(ICollaborationData boardData, List<EDMDObject> bodyItems, string idPrefix,
            PolylineShape shape, GeometricShape nextShape, bool dontExcludeClosePoints = false,
            bool useIdPrefixAsId = false, bool dontCloseShape = false)
        {
            dontExcludeClosePoints = true;

            string pointsPrefix = idPrefix + "_POINT_";

            var points = shape.Points;

            // The extra capacity leaves room for the closing or joining point.
            List<EDMDPoint> cartesianPoints = new List<EDMDPoint>(points.Length + 1);

            BoardPoint? lastPoint = null;

            for (int pointIndex = 0; pointIndex < points.Length; pointIndex++)
            {
                var point = points[pointIndex];
                // The close-point test works in millimetres whatever the board unit, with a 0.1
                // threshold against the last kept point. The flag is forced true above, so its
                // first condition holds and every point is kept.
                var z = CoordToUnit(BoardUnitType.Metric, point.X);
                var z2 = CoordToUnit(BoardUnitType.Metric, point.Y);
                double lastPointX = 0;
                double lastPointY = 0;
                if (lastPoint != null)
                {
                    lastPointX = CoordToUnit(BoardUnitType.Metric, ((BoardPoint)lastPoint).X);
                    lastPointY = CoordToUnit(BoardUnitType.Metric, ((BoardPoint)lastPoint).Y);
                }
                if (dontExcludeClosePoints || lastPoint == null ||
                   MathUtilities.GetDistanceBetweenPoints(z, z2, lastPointX, lastPointY) > 0.1)
                {
                    // The coordinates written here use the board's unit, not the millimetre values
                    // used for the distance test.
                    cartesianPoints.Add(new EDMDCartesianPoint
                    {
                        id = pointsPrefix + pointIndex,
                        X = new EDMDLengthProperty { Value = CoordToUnit(boardData, point.X) },
                        Y = new EDMDLengthProperty { Value = CoordToUnit(boardData, point.Y) }
                    });
                    lastPoint = point;
                }
            }

            // Only the real vertices are added to the body here. The closing entry added below
            // reuses point 0's object, so that object is not written twice.
            bodyItems.AddRange(cartesianPoints);

            if (nextShape == null)
            {
                if (points.Length > 2 && !dontCloseShape)
                    cartesianPoints.Add(cartesianPoints[0]);
            }
            else
            {
                // The next shape must be an arc or a polyline, otherwise GetShapeStartPoint
                // throws. Its start point gets the next free index: four vertices give POINT_0 to
                // POINT_3, and the join point is POINT_4.
                EDMDCartesianPoint nextPoint = GetShapeStartPoint(boardData, nextShape);
                nextPoint.id = pointsPrefix + points.Length;
                bodyItems.Add(nextPoint);
                cartesianPoints.Add(nextPoint);
            }

            string outlineId = idPrefix;

            if (!useIdPrefixAsId)
                outlineId += "_POLYLINE";

            EDMDPolyLine outline = new EDMDPolyLine
            {
                id = outlineId,
                Point = cartesianPoints.Select(x => x.id).ToArray()
            };

            bodyItems.Add(outline);

            return outline;
        }

        /// <summary>
        /// Returns a point with no id at the place where the given shape begins, in board units;
        /// the caller assigns the id. For an arc, the start is computed from centre, radius and
        /// angles with the direction passed as false. For a polyline, it is the first vertex. Any
        /// other shape throws.
        /// </summary>
        private EDMDCartesianPoint GetShapeStartPoint(ICollaborationData boardData, GeometricShape shape)
        {
            if (shape.ShapeType == GeometricShapeType.Arc)
            {
                ArcShape arc = (ArcShape)shape;

                double startX, startY, endX, endY, includedAngle;
                MathUtilities.ArcFromCenterRadiusTwoAnglesToStartEndIncludedAngle(
                    arc.Center.X, arc.Center.Y, arc.Radius, arc.StartAngle, arc.EndAngle, false,
                    out startX, out startY, out endX, out endY, out includedAngle);

                return new EDMDCartesianPoint
                {
                    X = new EDMDLengthProperty { Value = CoordToUnit(boardData, (int)startX) },
                    Y = new EDMDLengthProperty { Value = CoordToUnit(boardData, (int)startY) }
                };
            }
            else if (shape.ShapeType == GeometricShapeType.Polyline)
            {
                var point = ((PolylineShape)shape).Points[0];

                return new EDMDCartesianPoint
                {
                    X = new EDMDLengthProperty { Value = CoordToUnit(boardData, point.X) },
                    Y = new EDMDLengthProperty { Value = CoordToUnit(boardData, point.Y) }
                };
            }

            throw new Exception();
        }

        /// <summary>
        /// Writes a centre point and a centre-and-diameter circle, and returns the circle id.
        /// nextShape is not read, because a full circle has no open end to join.
        /// </summary>
        private string WriteCircle(ICollaborationData boardData, List<EDMDObject> bodyItems,
            string idPrefix, CircleShape shape, GeometricShape nextShape)
        {
            var origin = shape.Center;

            EDMDCartesianPoint circleCenter = new EDMDCartesianPoint
            {
                id = idPrefix + "_CENTER_POINT",
                X = new EDMDLengthProperty { Value = CoordToUnit(boardData, origin.X) },
                Y = new EDMDLengthProperty { Value = CoordToUnit(boardData, origin.Y) }
            };

            bodyItems.Add(circleCenter);

            EDMDCircleCenter circle = new EDMDCircleCenter
            {
                id = idPrefix + "_CIRCLE",
                Center = circleCenter.id,
                Diameter = new EDMDLengthProperty { Value = CoordToUnit(boardData, shape.Diameter) }
            };

            bodyItems.Add(circle);

            return circle.id;
        }

        /// <summary>
        /// Computes start, end and included angle from centre, radius, both angles and direction.
        /// It then writes the two end points and an arc that names them, with the angle in degrees.
        /// </summary>
        private string WriteArc(ICollaborationData boardData, List<EDMDObject> bodyItems, string idPrefix,
            ArcShape shape, GeometricShape nextShape)
        {
            double startX, startY, endX, endY, includedAngle;
            MathUtilities.ArcFromCenterRadiusTwoAnglesToStartEndIncludedAngle(
                shape.Center.X, shape.Center.Y, shape.Radius, shape.StartAngle, shape.EndAngle, shape.Clockwise,
                out startX, out startY, out endX, out endY, out includedAngle);

            EDMDCartesianPoint arcStartPoint = new EDMDCartesianPoint
            {
                id = idPrefix + "_START_POINT",
                X = new EDMDLengthProperty { Value = CoordToUnit(boardData, (int)startX) },
                Y = new EDMDLengthProperty { Value = CoordToUnit(boardData, (int)startY) }
            };

            bodyItems.Add(arcStartPoint);

            EDMDCartesianPoint arcEndPoint = new EDMDCartesianPoint
            {
                id = idPrefix + "_END_POINT",
                X = new EDMDLengthProperty { Value = CoordToUnit(boardData, (int)endX) },
                Y = new EDMDLengthProperty { Value = CoordToUnit(boardData, (int)endY) }
            };

            bodyItems.Add(arcEndPoint);

            // When the next shape begins within the equivalent of 500 coordinate units of this
            // arc's start, the start is moved onto it; otherwise the end is tested the same way.
            // This closes small gaps between consecutive shapes. The next shape must be an arc or
            // a polyline.
            if (nextShape != null)
            {
                var nextArcStart = GetShapeStartPoint(boardData, nextShape);

                // The tolerance is converted to the board unit so it compares with the converted
                // point values.
                var tolerance = CoordToUnit(boardData, 500);

                if (MathUtilities.AreClose(nextArcStart.X.Value, arcStartPoint.X.Value, tolerance) &&
                    MathUtilities.AreClose(nextArcStart.Y.Value, arcStartPoint.Y.Value, tolerance))
                {
                    arcStartPoint.X.Value = nextArcStart.X.Value;
                    arcStartPoint.Y.Value = nextArcStart.Y.Value;
                }
                else if (MathUtilities.AreClose(nextArcStart.X.Value, arcEndPoint.X.Value, tolerance) &&
                        MathUtilities.AreClose(nextArcStart.Y.Value, arcEndPoint.Y.Value, tolerance))
                {
                    arcEndPoint.X.Value = nextArcStart.X.Value;
                    arcEndPoint.Y.Value = nextArcStart.Y.Value;
                }
            }

            EDMDArc arc = new EDMDArc
            {
                id = idPrefix + "_ARC",
                StartPoint = arcStartPoint.id,
                EndPoint = arcEndPoint.id,
                IncludeAngle = new EDMDAngleProperty
                {
                    Unit = "degrees",
                    Value = includedAngle
                }
            };

            bodyItems.Add(arc);

            return arc.id;
        }

        /// <summary>
        /// Writes a plain vertex list as one polyline, plus the same curve set and shape element
        /// chain that WriteComplexShapeElement builds, and returns the element id. Unlike
        /// WritePolyline, it keeps every point, never joins to another shape, and closes only when
        /// asked and when there are more than two points.
        /// </summary>
        private String WritePolylineShape(ICollaborationData boardData, List<EDMDObject> bodyItems, String idPrefix, BoardPoint[] points, int standoffHeight,
            int height, EDMDShapeElementType shapeElementType, Boolean addClosingPoint, float epsilon = 0.5f)
        {
            string pointsPrefix = idPrefix + "_POINT_";

            List<EDMDCartesianPoint> cartesianPoints = new List<EDMDCartesianPoint>(points.Length + 1);

            for (int pointIndex = 0; pointIndex < points.Length; pointIndex++)
            {
                var point = points[pointIndex];
                cartesianPoints.Add(new EDMDCartesianPoint
                {
                    id = pointsPrefix + pointIndex,
                    X = new EDMDLengthProperty { Value = CoordToUnit(boardData, point.X) },
                    Y = new EDMDLengthProperty { Value = CoordToUnit(boardData, point.Y) }
                });
            }

            bodyItems.AddRange(cartesianPoints);

            // With three or more points, point 0's id is repeated at the end; the point object
            // itself is already in the body.
            if (addClosingPoint && cartesianPoints.Count > 2)
                cartesianPoints.Add(cartesianPoints[0]);

            string outlineId = idPrefix + "_POLYLINE";

            EDMDPolyLine outline = new EDMDPolyLine
            {
                id = outlineId,
                Point = cartesianPoints.Select(x => x.id).ToArray()
            };

            bodyItems.Add(outline);

            string curveSetId = idPrefix + "_CURVESET";

            EDMDCurveSet2d shape28DCurveSet = new EDMDCurveSet2d()
            {
                id = curveSetId,
                ShapeDescriptionType = EDMDShapeDescriptionType.GeometricModel,
                LowerBound = new EDMDLengthProperty { Value = CoordToUnit(boardData, standoffHeight) },
                UpperBound = new EDMDLengthProperty { Value = CoordToUnit(boardData, height) },
                DetailedGeometricModelElement = new string[]
                {
                    outlineId
                }
            };


            bodyItems.Add(shape28DCurveSet);

            string shapeElementId = idPrefix + "_SHAPE_ELEMENT";
            EDMDShapeElement shapeElement = new EDMDShapeElement
            {
                id = shapeElementId,
                ShapeElementType = shapeElementType,
                ShapeElementTypeSpecified = true,
                DefiningShape = curveSetId
            };

            bodyItems.Add(shapeElement);

            return shapeElementId;
        }

        /// <summary>
        /// Writes a circle at the given centre with both height bounds fixed at 0, then its curve
        /// set and shape element, and returns the element id. Holes call it with the origin as
        /// centre and are positioned through a transformation.
        /// </summary>
        private String WriteCircularShape(ICollaborationData boardData, List<EDMDObject> bodyItems, string idPrefix, BoardPoint center,
            int diameter, EDMDShapeElementType shapeElementType)
        {
            EDMDCartesianPoint circleCenter = new EDMDCartesianPoint
            {
                id = idPrefix + "_CENTER_POINT",
                X = new EDMDLengthProperty { Value = CoordToUnit(boardData, center.X) },
                Y = new EDMDLengthProperty { Value = CoordToUnit(boardData, center.Y) }
            };

            bodyItems.Add(circleCenter);

            EDMDCircleCenter circle = new EDMDCircleCenter
            {
                id = idPrefix + "_CIRCLE",
                Center = circleCenter.id,
                Diameter = new EDMDLengthProperty { Value = CoordToUnit(boardData, diameter) }
            };

            bodyItems.Add(circle);

            EDMDCurveSet2d shape28DCurveSet = new EDMDCurveSet2d()
            {
                id = idPrefix + "_CURVESET",
                ShapeDescriptionType = EDMDShapeDescriptionType.GeometricModel,
                LowerBound = new EDMDLengthProperty { Value = 0 },
                UpperBound = new EDMDLengthProperty { Value = 0 },
                DetailedGeometricModelElement = new string[]
                {
                    circle.id
                }
            };


            bodyItems.Add(shape28DCurveSet);

            string shapeElementId = idPrefix + "_SHAPE_ELEMENT";
            EDMDShapeElement shapeElement = new EDMDShapeElement
            {
                id = shapeElementId,
                ShapeElementType = shapeElementType,
                ShapeElementTypeSpecified = true,
                DefiningShape = shape28DCurveSet.id
            };

            bodyItems.Add(shapeElement);

            return shapeElementId;
        }

        /// <summary>
        /// Creates a single (part) item whose shape is shapeId and whose scoped identifier number
        /// equals its own id. It returns the item so callers can add names and properties.
        /// </summary>
        private EDMDItem WriteItemForShape(List<EDMDObject> bodyItems, String id, String shapeId)
        {
            String itemId = id;

            EDMDItem item = new EDMDItem
            {
                id = itemId,
                ItemType = EDMDItemType.single,
                Shape = shapeId,
                Identifier = new EDMDIdentifier[]
                {
                    new EDMDIdentifier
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
        /// Writes an assembly item with id idPrefix holding one instance, idPrefix_INSTANCE, of the
        /// part item partItemId, and returns the instance so the caller can set its transformation
        /// and properties. Callers that pass X_INSTANCE as prefix get an instance id ending in
        /// _INSTANCE_INSTANCE. The baseline flag is always written; the accept flag is written only
        /// when accepted has a value, so null leaves acceptance unstated.
        /// </summary>
        private EDMDItemInstance WriteInstanceItem(List<EDMDObject> bodyItems, string idPrefix, string partInstanceName,
            string partItemId, bool baseline, bool? accepted)
        {
            String itemId = idPrefix;
            String instanceId = itemId + "_INSTANCE";

            EDMDItemInstance itemInstance = new EDMDItemInstance
            {
                id = instanceId,
                InstanceName = new EDMDName[]
                {
                    new EDMDName
                    {
                        SystemScope = EcadSystemId,
                        ObjectName = partInstanceName
                    }
                },
                Name = partInstanceName,
                Item = partItemId
            };

            EDMDItem item = new EDMDItem
            {
                id = itemId,
                ItemType = EDMDItemType.assembly,
                Identifier = new EDMDIdentifier[]
                {
                    new EDMDIdentifier
                    {
                        SystemScope = EcadSystemId,
                        Number = itemId
                    }
                },
                BaseLine = new EDMDLogicProperty[]
                {
                    new EDMDLogicProperty
                    {
                        Value = baseline
                    }
                },
                ItemInstance = new EDMDItemInstance[]
                {
                    itemInstance
                }
            };

            if (accepted != null)
                item.Accept = new EDMDLogicProperty[] { new EDMDLogicProperty { Value = (bool)accepted } };

            bodyItems.Add(item);

            return itemInstance;
        }

        /// <summary>
        /// Groups copper regions by the layer whose Name equals their LayerName; regions naming no
        /// layer in the list are dropped. A null region array returns null, which WriteLayers
        /// treats as having no regions. The name map uses Add, so duplicate layer names throw here,
        /// which is why WriteLayers checks names first.
        /// </summary>
        private Dictionary<BoardLayer, List<BoardCopperRegion>> GetCopperRegionsByLayers(BoardLayer[] boardLayers, BoardCopperRegion[] copperRegions)
        {
            if (copperRegions == null)
                return null;

            Dictionary<string, BoardLayer> layerNameMap = new Dictionary<string, BoardLayer>();

            foreach (var layer in boardLayers)
                layerNameMap.Add(layer.Name, layer);

            Dictionary<BoardLayer, List<BoardCopperRegion>> regions = new Dictionary<BoardLayer, List<BoardCopperRegion>>();

            foreach (var copperRegion in copperRegions)
            {
                BoardLayer layer;
                if (layerNameMap.TryGetValue(copperRegion.LayerName, out layer))
                {
                    List<BoardCopperRegion> regionsForLayer;
                    if (!regions.TryGetValue(layer, out regionsForLayer))
                    {
                        regionsForLayer = new List<BoardCopperRegion>();
                        regions.Add(layer, regionsForLayer);
                    }

                    regionsForLayer.Add(copperRegion);
                }
            }

            return regions;
        }

        /// <summary>
        /// Groups tracks by the layer matching their LayerName, with the same null and
        /// unmatched-name handling as the region grouping above.
        /// </summary>
        private Dictionary<BoardLayer, List<BoardTrack>> GetTracksByLayers(BoardLayer[] boardLayers, BoardTrack[] tracks)
        {
            if (tracks == null)
                return null;

            Dictionary<string, BoardLayer> layerNameMap = new Dictionary<string, BoardLayer>();

            foreach (var layer in boardLayers)
                layerNameMap.Add(layer.Name, layer);

            Dictionary<BoardLayer, List<BoardTrack>> tracksMap = new Dictionary<BoardLayer, List<BoardTrack>>();

            foreach (var track in tracks)
            {
                BoardLayer layer;
                if (layerNameMap.TryGetValue(track.LayerName, out layer))
                {
                    List<BoardTrack> tracksForLayer;
                    if (!tracksMap.TryGetValue(layer, out tracksForLayer))
                    {
                        tracksForLayer = new List<BoardTrack>();
                        tracksMap.Add(layer, tracksForLayer);
                    }

                    tracksForLayer.Add(track);
                }
            }

            return tracksMap;
        }

        /// <summary>
        /// Each via is listed under its start layer and again under its end layer, so it is written
        /// on both. A via naming neither layer is dropped.
        /// </summary>
        private Dictionary<BoardLayer, List<BoardVia>> GetViasByLayers(BoardLayer[] boardLayers, BoardVia[] boardVias)
        {
            if (boardVias == null)
                return null;

            Dictionary<string, BoardLayer> layerNameMap = new Dictionary<string, BoardLayer>();

            foreach (var layer in boardLayers)
                layerNameMap.Add(layer.Name, layer);

            Dictionary<BoardLayer, List<BoardVia>> viasMap = new Dictionary<BoardLayer, List<BoardVia>>();

            foreach (var via in boardVias)
            {
                BoardLayer layer;
                if (layerNameMap.TryGetValue(via.StartLayerName, out layer))
                {
                    List<BoardVia> viasForLayer;
                    if (!viasMap.TryGetValue(layer, out viasForLayer))
                    {
                        viasForLayer = new List<BoardVia>();
                        viasMap.Add(layer, viasForLayer);
                    }

                    viasForLayer.Add(via);
                }

                if (layerNameMap.TryGetValue(via.EndLayerName, out layer))
                {
                    List<BoardVia> viasForLayer;
                    if (!viasMap.TryGetValue(layer, out viasForLayer))
                    {
                        viasForLayer = new List<BoardVia>();
                        viasMap.Add(layer, viasForLayer);
                    }

                    viasForLayer.Add(via);
                }
            }

            return viasMap;
        }


        /// <summary>
        /// Chooses the layer stack to export. AllLayers returns the input array itself.
        /// OuterSignalLayersOnly keeps the first and last layers and puts one synthetic dielectric
        /// between them, as thick as the rest of the board: a board of 1600 with two outer layers
        /// of 35 gives 1530. Any other mode exports a single dielectric as thick as the whole
        /// board. First and Last throw on an empty array.
        /// </summary>
        private BoardLayer[] PreprocessLayersForExport(BoardLayer[] layers, LayersExportMode exportMode, int boardThickness)
        {
            if (exportMode == LayersExportMode.AllLayers)
                return layers;

            if (exportMode == LayersExportMode.OuterSignalLayersOnly)
            {
                BoardLayer topLayer = layers.First();
                BoardLayer bottomLayer = layers.Last();

                BoardLayer dielectricLayer = new BoardLayer
                {
                    LayerPosition = BoardLayerPosition.Internal,
                    LayerType = BoardLayerType.Dielectric,
                    Name = "Dielectric",
                    Thickness = boardThickness - (topLayer.Thickness + bottomLayer.Thickness)
                };

                return new BoardLayer[] { topLayer, dielectricLayer, bottomLayer };
            }

            return new BoardLayer[]
            {
                new BoardLayer
                {
                    LayerPosition = BoardLayerPosition.Internal,
                    LayerType = BoardLayerType.Dielectric,
                    Name = "Dielectric",
                    Thickness = boardThickness
                }
            };
        }

        /// <summary>
        /// Writes one stratum per exported layer, walking from the last array element to the first
        /// and stacking heights up from zero. Each layer spans from the total of the layers already
        /// written to that total plus its own thickness. For layers of 35, 1530 and 35, the last
        /// gets 0–35, the middle 35–1565 and the first 1565–1600, and the ids LAYER_0, LAYER_1 and
        /// LAYER_2 follow that same walk. Nothing is written when the board has no outline.
        /// </summary>
        private void WriteLayers(ICollaborationData boardData, List<EDMDObject> bodyItems, LayersExportMode exportMode,
            bool dontWriteActualCopperGeometry)
        {
            if (boardData.BoardOutline == null)
                return;

            var layers = PreprocessLayersForExport(boardData.BoardLayers, exportMode, boardData.BoardThickness);

            // This check must run before the per-layer maps are built, because building those maps
            // throws on duplicate names.
            EnsureLayersHaveUniqueNames(layers);

            // The outline geometry is written once. Dielectric and plane layers reuse its ids and
            // add only their own curve sets at their heights.
            var boardOutlineGeometryIds = WriteComplexShapeGeometry(boardData, bodyItems, "BOARD_OUTLINE", boardData.BoardOutline);
            bool firstConductiveLayerProcessed = false;

            int accumulatedHeight = 0;
            int layerIndex = 0;
            // Counts tracks across all layers. Trace ids carry no layer name, so a per-layer
            // counter would repeat them.
            int accumulatedShapesCount = 0;
            
            var copperRegionsByLayers = GetCopperRegionsByLayers(layers, boardData.CopperRegions);
            var tracksByLayers = GetTracksByLayers(layers, boardData.Tracks);
            var viasByLayers = GetViasByLayers(layers, boardData.Vias);

            for (int layerNum = (layers.Length - 1); layerNum >= 0; layerNum--)
            {
                BoardLayer layer = layers[layerNum];

                // "Top Layer" becomes "TOP_LAYER", which is the prefix for every id on the layer.
                // Names that differ only in case, or in a space versus an underscore, therefore
                // give the same ids.
                var layerNameNoSpaces = layer.Name.ToUpperInvariant().Replace(' ', '_');

                int stratumEndHeight = accumulatedHeight + layer.Thickness;

                List<String> shapeElements = new List<string>();

                // A dielectric layer carries the board outline as its only feature.
                if (layer.LayerType == BoardLayerType.Dielectric)
                {
                    String shapeElement = WriteComplexShapeElement(boardData, bodyItems,
                        layerNameNoSpaces, accumulatedHeight, stratumEndHeight, boardOutlineGeometryIds,
                        EDMDShapeElementType.FeatureShapeElement);
                    shapeElements.Add(shapeElement);
                }
                else
                {
                    int copperFeaturesCount = 0;

                    List<BoardCopperRegion> copperRegionsForLayer;
                    if (copperRegionsByLayers != null)
                    {
                        if (copperRegionsByLayers.TryGetValue(layer, out copperRegionsForLayer))
                        {
                            foreach (BoardCopperRegion copperRegion in copperRegionsForLayer)
                            {
                                // Holds the region's outline shapes, then its hole shapes, each
                                // flagged as outline or hole; holes get ids ending in __CUTOUT.
                                // Adding the same shape object twice throws.
                                var geometries = new Dictionary<GeometricShape, bool>();

                                foreach (var outlineShape in copperRegion.OutlineShapes)
                                    geometries.Add(outlineShape, false);

                                if (copperRegion.HoleShapes != null)
                                {
                                    foreach (var holeShape in copperRegion.HoleShapes)
                                        geometries.Add(holeShape, true);
                                }

                                // Pad regions get a PAD_ prefix, as in PAD_TOP_LAYER_SHAPE_2;
                                // other regions get just TOP_LAYER_SHAPE_2. The counter runs over
                                // the outlines and holes of all regions on the layer.
                                var shapePrefix = copperRegion.RegionType == BoardCopperRegionType.Pad ? "PAD_" : "";

                                foreach (var geometry in geometries)
                                {
                                    var geometryShape = geometry.Key;
                                    var holeCutout = geometry.Value;

                                    var cutoutPostfix = holeCutout ? "__CUTOUT" : "";

                                    var complexShape = shapePrefix + layerNameNoSpaces + "_SHAPE_" + copperFeaturesCount + cutoutPostfix;

                                    // A single shape is wrapped in a complex shape so that all
                                    // geometry goes through one code path.
                                    if (geometryShape.ShapeType != GeometricShapeType.Complex)
                                        geometryShape = new ComplexShape { Shapes = new GeometricShape[] { geometryShape } };

                                    String[] geometryIds = null;

                                    // For non-baseline exports the element is still written with
                                    // its heights, but without geometry.
                                    if (!dontWriteActualCopperGeometry)
                                    {
                                        geometryIds = WriteComplexShapeGeometry(boardData, bodyItems,
                                            complexShape, (ComplexShape)geometryShape);
                                    }

                                    String shapeElement = WriteComplexShapeElement(boardData, bodyItems,
                                        complexShape, accumulatedHeight, stratumEndHeight,
                                        geometryIds, EDMDShapeElementType.FeatureShapeElement);

                                    shapeElements.Add(shapeElement);

                                    copperFeaturesCount++;
                                }
                            }
                        }
                    }

                    int viasNum = 0;

                    List<BoardVia> viasForLayer;
                    if (viasByLayers != null)
                    {
                        if (viasByLayers.TryGetValue(layer, out viasForLayer))
                        {
                            foreach (BoardVia via in viasForLayer)
                            {
                                // Each via writes two elements, both over the layer's height
                                // range: a copper disc named LAYER_VIA_n at the copper diameter,
                                // and a cut at the hole diameter with _HOLE__CUTOUT appended.
                                var holePrefix = layerNameNoSpaces + "_VIA_" + viasNum;

                                ComplexShape circleShape = new ComplexShape
                                {
                                    Shapes = new CircleShape[]
                                    {
                                        new CircleShape
                                        {
                                            Center = via.Location,
                                            Diameter = via.CopperDiameter
                                        }
                                    }
                                };

                                String[] geometryIds = null;

                                if (!dontWriteActualCopperGeometry)
                                {
                                    geometryIds = WriteComplexShapeGeometry(boardData, bodyItems,
                                        holePrefix, circleShape);
                                }

                                String shapeElement = WriteComplexShapeElement(boardData, bodyItems,
                                    holePrefix, accumulatedHeight, stratumEndHeight, geometryIds,
                                    EDMDShapeElementType.FeatureShapeElement);
                                shapeElements.Add(shapeElement);

                                holePrefix += "_HOLE__CUTOUT";

                                circleShape = new ComplexShape
                                {
                                    Shapes = new CircleShape[]
                                    {
                                        new CircleShape
                                        {
                                            Center = via.Location,
                                            Diameter = via.HoleDiameter
                                        }
                                    }
                                };

                                geometryIds = null;

                                if (!dontWriteActualCopperGeometry)
                                {
                                    geometryIds = WriteComplexShapeGeometry(boardData, bodyItems,
                                        holePrefix, circleShape);
                                }

                                shapeElement = WriteComplexShapeElement(boardData, bodyItems,
                                    holePrefix, accumulatedHeight, stratumEndHeight, geometryIds,
                                    EDMDShapeElementType.FeatureShapeElement);

                                shapeElements.Add(shapeElement);

                                viasNum++;
                            }
                        }
                    }

                    List<BoardTrack> tracksForLayer = null;
                    // Adds a placeholder track named EMPTY_LAYER, with two default BoardPoint
                    // values as its points, when a signal layer has no tracks, regions or vias.
                    // The layer then still carries a feature. When the lookup fails, TryGetValue
                    // leaves tracksForLayer null.
                    if ((tracksByLayers == null || !tracksByLayers.TryGetValue(layer, out tracksForLayer)) &&
                        layer.LayerType == BoardLayerType.Signal && copperFeaturesCount == 0 && viasNum == 0)
                    {
                        tracksForLayer = new List<BoardTrack>(new BoardTrack[]
                        {
                            new BoardTrack
                            {
                                LayerName = layer.Name,
                                NetName = "EMPTY_LAYER",
                                Points = new BoardPoint[2]
                            }
                        });
                    }

                    if (tracksForLayer != null)
                    {
                        for (int trackNum = 0; trackNum < tracksForLayer.Count; trackNum++)
                        {
                            var track = tracksForLayer[trackNum];

                            var tracePoints = new PolylineShape()
                            {
                                Points = track.Points
                            };

                            var tracePrefix = "TRACE_" + accumulatedShapesCount;

                            // The arguments after null are dontExcludeClosePoints, useIdPrefixAsId
                            // and dontCloseShape, so the trace stays open and its polyline id is
                            // the bare prefix. That same prefix is then passed below as the only
                            // geometry id.
                            var polyline = WritePolyline(boardData, bodyItems, tracePrefix, tracePoints,
                                null, true, true, true);

                            polyline.Name = track.NetName;
                            // Net name and track width go onto the polyline; the width is
                            // converted to the board unit.
                            polyline.Thickness = new EDMDLengthProperty { Value = CoordToUnit(boardData, track.Width) };

                            String shapeElement = WriteComplexShapeElement(boardData, bodyItems,
                                tracePrefix, accumulatedHeight, stratumEndHeight, new string[] { tracePrefix },
                                EDMDShapeElementType.FeatureShapeElement);

                            shapeElements.Add(shapeElement);

                            accumulatedShapesCount++;
                        }
                    }

                    // An internal plane layer with no other features is filled with the board
                    // outline, as a dielectric is.
                    if (layer.LayerType == BoardLayerType.InternalPlane && tracksForLayer == null &&
                        copperFeaturesCount == 0 && viasNum == 0)
                    {
                        String shapeElement = WriteComplexShapeElement(boardData, bodyItems,
                            layerNameNoSpaces, accumulatedHeight, stratumEndHeight, boardOutlineGeometryIds,
                            EDMDShapeElementType.FeatureShapeElement);

                        shapeElements.Add(shapeElement);
                    }
                }

                // This must come after every feature of this layer is written, because those
                // features use the old value as their lower bound.
                accumulatedHeight = stratumEndHeight;

                var layerStratumId = "LAYER_" + layerIndex;

                layerIndex++;

                var layerStratumTechId = layerStratumId + "_TECHNOLOGY";

                EDMDLayerPositionType layerPositionType;
                EDMDStratumSurfaceDesignation surfaceDesignation;

                // Top maps to the primary surface, bottom to the secondary surface and internal to
                // the average surface; any other position throws.
                switch (layer.LayerPosition)
                {
                    case BoardLayerPosition.Top:
                        layerPositionType = EDMDLayerPositionType.Primary;
                        surfaceDesignation = EDMDStratumSurfaceDesignation.PrimarySurface;
                        break;

                    case BoardLayerPosition.Bottom:
                        layerPositionType = EDMDLayerPositionType.Secondary;
                        surfaceDesignation = EDMDStratumSurfaceDesignation.SecondarySurface;
                        break;

                    case BoardLayerPosition.Internal:
                        layerPositionType = EDMDLayerPositionType.Internal;
                        surfaceDesignation = EDMDStratumSurfaceDesignation.AverageSurface;
                        break;

                    default:
                        throw new Exception();
                }

                EDMDStratumTechnology stratumTechnology = new EDMDStratumTechnology
                {
                    id = layerStratumTechId,
                    TechnologyType = EDMDStratumTechnologyType.Design,
                    LayerPurpose = layer.LayerType == BoardLayerType.Dielectric ? EDMDLayerPurpose.Dielectric : EDMDLayerPurpose.Conductive,
                    LayerPositionType = layerPositionType
                };

                bodyItems.Add(stratumTechnology);

                // Only the first dielectric layer met in this walk from the end of the array gets
                // a board outline part and assembly; after that the flag blocks the rest. If no
                // layer is a dielectric, no board outline item is written.
                var shouldCreateItem = false;

                var stratumName = layer.Name;
                if (!firstConductiveLayerProcessed && layer.LayerType == BoardLayerType.Dielectric)
                {
                    firstConductiveLayerProcessed = true;
                    shouldCreateItem = true;
                }
                else
                {
                    stratumName = layer.Name;
                }

                EDMDStratum layerStratum = new EDMDStratum
                {
                    id = layerStratumId,
                    Name = stratumName,
                    ShapeElement = shapeElements.ToArray(),
                    StratumType = EDMDStratumType.DesignLayerStratum,
                    StratumSurfaceDesignation = surfaceDesignation,
                    StratumSurfaceDesignationSpecified = true,
                    StratumTechnology = layerStratumTechId,
                };

                bodyItems.Add(layerStratum);



                if (shouldCreateItem)
                {
                    EDMDItem boardOutlinePart = WriteItemForShape(bodyItems, layerNameNoSpaces, layerStratumId);
                    EDMDItemInstance boardOutlineAssembly = WriteInstanceItem(bodyItems, layerNameNoSpaces + "_ASSEMBLY",
                        "BoardOutline", boardOutlinePart.id, true, null);

                    // Board thickness is formatted with the invariant culture, so its decimal
                    // separator is always a point.
                    boardOutlineAssembly.UserProperty = new EDMDUserSimpleProperty[]
                    {
                        new EDMDUserSimpleProperty
                        {
                            Key = new EDMDName[]
                            {
                                new EDMDName
                                {
                                   SystemScope = EcadSystemId,
                                   ObjectName = "THICKNESS"
                                }
                            },
                            Value = CoordToUnit(boardData, boardData.BoardThickness).ToString(CultureInfo.InvariantCulture)
                        },
                        new EDMDUserSimpleProperty
                        {
                            Key = new EDMDName[]
                            {
                                new EDMDName
                                {
                                   SystemScope = EcadSystemId,
                                   ObjectName = "TYPE"
                                }
                            },
                            Value = "BOARDOUTLINE"
                        }
                    };
                }
            }
        }


        /// <summary>
        /// Writes an assembly component pointing at the type's shape element, then a part item for
        /// it with a package name and HEIGHT and PARTNUM properties. The component id is the
        /// upper-cased type id plus _COMPONENT, while the part item id is the type id as given, so
        /// type ids that differ only in case share one component id.
        /// </summary>
        private EDMDItem WriteComponentTypePart(ICollaborationData boardData, List<EDMDObject> bodyItems,
            BoardComponentTypeShaped componentTypeShaped, String shapeElementId)
        {
            var componentTypeId = componentTypeShaped.ComponentType.Id;

            var stepComponentId = componentTypeId.ToUpperInvariant() + "_COMPONENT";

            EDMDAssemblyComponent assemblyComponent = new EDMDAssemblyComponent
            {
                id = stepComponentId,
                ShapeElement = new string[] { shapeElementId },
                AssemblyComponentType = EDMDAssemblyComponentType.Physical,
                AssemblyComponentTypeSpecified = true
            };

            bodyItems.Add(assemblyComponent);

            var componentPart = WriteItemForShape(bodyItems, componentTypeShaped.ComponentType.Id, assemblyComponent.id);
            componentPart.PackageName = new EDMDName[]
            {
                new EDMDName
                {
                    SystemScope = EcadSystemId,
                    ObjectName = componentTypeId
                }
            };
            componentPart.UserProperty = new EDMDUserSimpleProperty[]
            {
                new EDMDUserSimpleProperty
                {
                    Key = new EDMDName[]
                    {
                        new EDMDName
                        {
                            SystemScope = EcadSystemId,
                            ObjectName = "HEIGHT"
                        }
                    },
                    Value = CoordToUnit(boardData, componentTypeShaped.BodyShape.Height).ToString(CultureInfo.InvariantCulture)
                },
                new EDMDUserSimpleProperty
                {
                    Key = new EDMDName[]
                    {
                        new EDMDName
                        {
                            SystemScope = EcadSystemId,
                            ObjectName = "PARTNUM"
                        }
                    },
                    Value = componentTypeId
                }
            };

            return componentPart;
        }

        /// <summary>
        /// A plated hole becomes a plated cutout and any other hole a plain cutout. The feature and
        /// part ids are the upper-cased designator with _FEATURE and _PART appended.
        /// </summary>
        private EDMDItem WriteHolePart(ICollaborationData boardData, List<EDMDObject> bodyItems, BoardHole hole,
            string shapeElementId)
        {
            EDMDInterStratumFeature hole7DGeom = new EDMDInterStratumFeature
            {
                id = hole.Designator.ToUpperInvariant() + "_FEATURE",
                ShapeElement = new string[] { shapeElementId },
                InterStratumFeatureType = hole.IsPlated ? EDMDInterStratumFeatureType.PlatedCutout : EDMDInterStratumFeatureType.Cutout
            };

            bodyItems.Add(hole7DGeom);

            return WriteItemForShape(bodyItems, hole.Designator.ToUpperInvariant() + "_PART", hole7DGeom.id);
        }

        /// <summary>
        /// Same chain as for holes, but a cutout is always written as an unplated cutout.
        /// </summary>
        private EDMDItem WriteCutoutPart(ICollaborationData boardData, List<EDMDObject> bodyItems, BoardCutout cutout,
            string shapeElementId)
        {
            EDMDInterStratumFeature cutout7DGeom = new EDMDInterStratumFeature
            {
                id = cutout.Designator.ToUpperInvariant() + "_FEATURE",
                ShapeElement = new string[] { shapeElementId },
                InterStratumFeatureType = EDMDInterStratumFeatureType.Cutout
            };

            bodyItems.Add(cutout7DGeom);

            return WriteItemForShape(bodyItems, cutout.Designator.ToUpperInvariant() + "_PART", cutout7DGeom.id);
        }

        /// <summary>
        /// Writes a keepout feature with a single purpose and wraps it in a part item whose id ends
        /// in _PART.
        /// </summary>
        private EDMDItem WriteKeepoutPart(ICollaborationData boardData, List<EDMDObject> bodyItems, BoardKeepout keepout,
            string idPrefix, EDMDKeepConstraintPurpose purpose, string shapeElementId)
        {
            EDMDKeepOut keepoutObj = new EDMDKeepOut
            {
                id = idPrefix + "_FEATURE",
                ShapeElement = new string[] { shapeElementId },
                Purpose = new EDMDKeepConstraintPurpose[] { purpose }
            };

            bodyItems.Add(keepoutObj);

            return WriteItemForShape(bodyItems, idPrefix + "_PART", keepoutObj.id);
        }

        /// <summary>
        /// Writes each shaped component type once, then one instance per placed component,
        /// positioned by a transformation and tagged with the layer it sits on. Top and bottom
        /// layer names are the first and last signal layers, looked up only on boards with at least
        /// two layers. If either name is missing, no STRATUMNAME property is written.
        /// </summary>
        private void WriteComponents(ICollaborationData boardData, List<EDMDObject> bodyItems,
            IEnumerable<BoardComponentTypeShaped> components, bool baseline, ISet<BoardComponent> acceptedComponents)
        {
            string topLayerName = null;
            string bottomLayerName = null;

            if (boardData.BoardLayers.Length >= 2)
            {

                var firstConductiveLayer = boardData.BoardLayers.FirstOrDefault(x => x.LayerType == BoardLayerType.Signal);
                if (firstConductiveLayer != null)
                    topLayerName = firstConductiveLayer.Name;

                var lastConductiveLayer = boardData.BoardLayers.LastOrDefault(x => x.LayerType == BoardLayerType.Signal);
                if (lastConductiveLayer != null)
                    bottomLayerName = lastConductiveLayer.Name;
            }

            foreach (var component in components)
            {
                string componentTypeId = component.ComponentType.Id.ToUpperInvariant();

                ExtrusionBodyShape extrudedShape = component.BodyShape;

                // The body outline must be a PolylineShape, otherwise the cast throws. The outline
                // is closed and spans from the standoff height to the body height.
                var shapeId = WritePolylineShape(boardData, bodyItems, componentTypeId + "_GEOMETRY", ((PolylineShape)(extrudedShape.Shape)).Points,
                    extrudedShape.StandoffHeight, extrudedShape.Height,
                    EDMDShapeElementType.PartFeature, true);

                EDMDItem componentTypePart = WriteComponentTypePart(boardData, bodyItems, component, shapeId);

                // A type with a standalone body gets one instance named after the type, with no
                // transformation and no accept flag.
                if (component.ComponentType.StandaloneBody != null)
                {
                    WriteInstanceItem(bodyItems, componentTypeId + "_INSTANCE", componentTypeId, componentTypePart.id, baseline, null);
                }
                else
                {
                    foreach (var placedComponent in component.ComponentType.Components)
                    {
                        // The item id is the component's Id and the instance name is its
                        // designator. With a null accept set the flag is left out; otherwise it is
                        // true or false according to set membership.
                        EDMDItemInstance instanceItem = WriteInstanceItem(bodyItems, placedComponent.Id, placedComponent.Designator, componentTypePart.id,
                            baseline, acceptedComponents != null ? acceptedComponents.Contains(placedComponent) : null);

                        instanceItem.Transformation = GetTransformation(boardData,
                            new BoardPoint(placedComponent.Location.X, placedComponent.Location.Y),
                            placedComponent.Rotation, placedComponent.Placement);

                        // Top-placed components get the top signal layer name; every other
                        // placement gets the bottom one.
                        if (topLayerName != null && bottomLayerName != null)
                        {
                            instanceItem.UserProperty = new EDMDUserSimpleProperty[]
                            {
                                new EDMDUserSimpleProperty
                                {
                                    Key = new EDMDName[]
                                    {
                                        new EDMDName
                                        {
                                           SystemScope = EcadSystemId,
                                           ObjectName = "STRATUMNAME"
                                        }
                                    },
                                    Value = placedComponent.Placement == BoardComponentPlacement.Top ? topLayerName : bottomLayerName
                                }
                            };
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a slot outline centred on the origin, traced counter-clockwise from two straight
        /// edges and two half-circle ends. The radius is half the height and centerX is half the
        /// straight length. Width 400 and height 100 give radius 50 and centerX 150: edges from x
        /// -150 to 150 at y ±50, and arcs centred at (±150, 0). Integer division drops remainders,
        /// and a width below the height makes centerX negative.
        /// </summary>
        private ComplexShape GetStadiumShape(int width, int height)
        {
            int radius = height / 2;
            var centerX = (width - radius * 2) / 2;

            ComplexShape slotShape = new ComplexShape
            {
                Shapes = new GeometricShape[]
                {
                    new PolylineShape //bottom edge
                    {
                        Points = new BoardPoint[]
                        {
                            new BoardPoint(-centerX, -radius),
                            new BoardPoint(+centerX, -radius)
                        }
                    },
                    new ArcShape //right turn
                    {
                        Center = new BoardPoint(centerX, 0),
                        Clockwise = false,
                        Radius = radius,
                        StartAngle = -90,
                        EndAngle = 90
                    },
                    new PolylineShape //top edge
                    {
                        Points = new BoardPoint[]
                        {
                            new BoardPoint(+centerX, radius),
                            new BoardPoint(-centerX, radius),
                        }
                    },
                     new ArcShape //left turn
                     {
                        Center = new BoardPoint(-centerX, 0),
                        Clockwise = false,
                        Radius = radius,
                        StartAngle = 90,
                        EndAngle = 90 + 180
                     }
                }
            };

            return slotShape;
        }

        /// <summary>
        /// Writes each hole as geometry centred at the origin, then a cutout part, then an instance
        /// placed by a top-side transformation at the hole's location and rotation. Circular holes
        /// use Diameter, square holes use Diameter as their side, and slots use Size as width and
        /// height; any other hole type throws.
        /// </summary>
        private void WriteHoles(ICollaborationData boardData, List<EDMDObject> bodyItems, IEnumerable<BoardHole> holes, bool baseline,
            ISet<BoardHole> acceptedHoles)
        {
            foreach (BoardHole hole in holes)
            {
                string designator = hole.Designator.ToUpperInvariant();

                string holeGeomId;
                string holeShapeElementId = designator + "_GEOMETRY";

                if (hole.HoleType == HoleType.Circular)
                {
                    holeGeomId = WriteCircularShape(boardData, bodyItems, holeShapeElementId, new BoardPoint(),
                        hole.Diameter,
                        EDMDShapeElementType.ComponentTerminal);
                }
                else if (hole.HoleType == HoleType.Square)
                {
                    // Integer halving: a diameter of 101 gives a half side of 50 and a square 100
                    // wide.
                    int halfSide = hole.Diameter / 2;

                    var points = new BoardPoint[]
                    {
                        new BoardPoint(-halfSide, -halfSide),
                        new BoardPoint(halfSide, -halfSide),
                        new BoardPoint(halfSide, halfSide),
                        new BoardPoint(-halfSide, halfSide)
                    };

                    holeGeomId = WritePolylineShape(boardData, bodyItems, holeShapeElementId, points, 0, 0,
                        EDMDShapeElementType.ComponentTerminal, true);
                }
                else if (hole.HoleType == HoleType.Slot)
                {
                    var holeShape = GetStadiumShape(hole.Size.X, hole.Size.Y);

                    holeGeomId = WriteComplexShape(boardData, bodyItems, holeShapeElementId, holeShape, 0, 0,
                        EDMDShapeElementType.ComponentTerminal);
                }
                else
                    throw new Exception();

                EDMDItem holePart = WriteHolePart(boardData, bodyItems, hole, holeGeomId);

                // The instance name is the designator passed through StringUtilities.CutStart with
                // the "Free-MCAD-" prefix, while all ids use the full upper-cased designator.
                EDMDItemInstance instance = WriteInstanceItem(bodyItems, designator + "_INSTANCE",
                    StringUtilities.CutStart(hole.Designator, "Free-MCAD-"), holePart.id, baseline,
                    acceptedHoles != null ? acceptedHoles.Contains(hole) : null);

                // A hole tied to a component carries that component's designator as a property.
                if (hole.AssociatedComponentDesignator != null)
                {
                    instance.UserProperty = new EDMDUserSimpleProperty[]
                    {
                        new EDMDUserSimpleProperty
                        {
                            Key = new EDMDName[]
                            {
                                new EDMDName
                                {
                                    SystemScope = EcadSystemId,
                                    ObjectName = "ICMIDX_ATTRIBUTE_HOLE_ASSOCIATED_PART"
                                }
                            },
                            Value = hole.AssociatedComponentDesignator
                        }
                    };
                }

                instance.Transformation = GetTransformation(boardData, hole.Location, hole.Rotation,
                    BoardComponentPlacement.Top);
            }
        }

        /// <summary>
        /// Follows the same pattern as holes, but uses the cutout's own shape instead of a
        /// generated one.
        /// </summary>
        private void WriteCutouts(ICollaborationData boardData, List<EDMDObject> bodyItems, IEnumerable<BoardCutout> cutouts,
            bool baseline, ISet<BoardCutout> acceptedCutouts)
        {
            foreach (BoardCutout cutout in cutouts)
            {
                string designator = cutout.Designator.ToUpperInvariant();

                string cutoutGeomId;
                string cutoutShapeElementId = designator + "_GEOMETRY";

                // A single shape (as the IDX reader gives it) is wrapped into a complex shape.
                ComplexShape cutoutShape = cutout.Shape as ComplexShape ?? new ComplexShape { Shapes = new[] { cutout.Shape } };
                cutoutGeomId = WriteComplexShape(boardData, bodyItems, cutoutShapeElementId, cutoutShape, 0, 0,
                    EDMDShapeElementType.ComponentTerminal);

                EDMDItem cutoutPart = WriteCutoutPart(boardData, bodyItems, cutout, cutoutGeomId);

                EDMDItemInstance instance = WriteInstanceItem(bodyItems, designator + "_INSTANCE",
                    cutout.Designator, cutoutPart.id, baseline, acceptedCutouts != null ? acceptedCutouts.Contains(cutout) : null);

                instance.Transformation = GetTransformation(boardData, cutout.Location, cutout.Rotation,
                    BoardComponentPlacement.Top);
            }
        }

        /// <summary>
        /// Writes one keepout part and an instance named by idPrefix, tagged with a SIDE of TOP,
        /// BOTTOM, or ALL for any other placement. No transformation is set, so the outline
        /// coordinates are used as they are.
        /// </summary>
        private void WriteKeepout(ICollaborationData boardData, List<EDMDObject> bodyItems, BoardKeepout keepout,
            String idPrefix, string shapeElementId, EDMDKeepConstraintPurpose purpose, bool baseline)
        {
            var keepoutPart = WriteKeepoutPart(boardData, bodyItems, keepout, idPrefix, purpose, shapeElementId);

            EDMDItemInstance instance = WriteInstanceItem(bodyItems, idPrefix + "_INSTANCE",
                idPrefix, keepoutPart.id, baseline, null);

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

            instance.UserProperty = new EDMDUserSimpleProperty[]
            {
                new EDMDUserSimpleProperty
                {
                    Key = new EDMDName[]
                    {
                        new EDMDName
                        {
                            SystemScope = EcadSystemId,
                            ObjectName = "SIDE"
                        }
                    },
                    Value = side
                }
            };
        }

        /// <summary>
        /// Each keepout's outline is written once and referenced by two keepouts, one against
        /// component placement and one against routing. KEEPOUT_n therefore yields ids under
        /// KEEPOUT_n_COMPONENT and KEEPOUT_n_ROUTE. The shape must be a PolylineShape.
        /// </summary>
        private void WriteKeepouts(ICollaborationData boardData, List<EDMDObject> bodyItems,
            IEnumerable<BoardKeepout> keepouts, bool baseline)
        {
            int keepoutsNum = 0;

            foreach (BoardKeepout keepout in keepouts)
            {
                var idPrefix = "KEEPOUT_" + keepoutsNum;

                var shapeElementId = idPrefix + "_GEOMETRY";

                string shapeId = WritePolylineShape(boardData, bodyItems, shapeElementId, ((PolylineShape)keepout.Shape).Points, 0, 0,
                    EDMDShapeElementType.NonFeatureShapeElement, true);

                WriteKeepout(boardData, bodyItems, keepout, idPrefix + "_COMPONENT", shapeId, EDMDKeepConstraintPurpose.ComponentPlacement, baseline);

                WriteKeepout(boardData, bodyItems, keepout, idPrefix + "_ROUTE", shapeId, EDMDKeepConstraintPurpose.Route, baseline);

                keepoutsNum++;
            }
        }

        /// <summary>
        /// Builds a rotation matrix with rows (cos, -sin) and (sin, cos), plus the location
        /// converted to board units as translation. For 90 degrees on top: xx 0, xy -1, yx 1, yy 0.
        /// On the bottom, yx becomes -1 and yy stays zero.
        /// </summary>
        private EDMDTransformation GetTransformation(ICollaborationData boardData, BoardPoint location, double rotation,
            BoardComponentPlacement placement)
        {
            double radians = MathUtilities.DegreesToRadians(rotation);

            double cos = Math.Cos(radians);
            double sin = Math.Sin(radians);

            // Values within 1e-7 of zero are snapped to exactly 0. Otherwise a rotation of 180
            // degrees would give a sine around 1e-16 and the exact sin != 0 test below would
            // match.
            if (Math.Abs(cos) < 1e-7)
                cos = 0;

            if (Math.Abs(sin) < 1e-7)
                sin = 0;

            double x = cos;
            double y1 = -sin;
            double y = sin;
            // Bottom placement mirrors by negating the second row, yy and yx.
            double x1 = cos * (placement == BoardComponentPlacement.Top ? 1 : -1);

            // yx is left alone when the sine is zero (rotations of 0 or 180), where it is already 0.
            if (sin != 0)
                y *= placement == BoardComponentPlacement.Top ? 1 : -1;

            EDMDTransformation transform = new EDMDTransformation()
            {
                xx = x,
                xy = y1,
                yx = y,
                yy = x1,
                tx = new EDMDLengthProperty { Value = CoordToUnit(boardData, location.X) },
                ty = new EDMDLengthProperty { Value = CoordToUnit(boardData, location.Y) }
            };

            return transform;
        }

        /// <summary>
        /// Exports the whole board in a fixed order. Header, system and unit come first, because
        /// later lengths use that unit. Then come the optional state properties, layers,
        /// components, holes, cutouts, keepouts and, for baselines, vias as holes. The design
        /// summary is wrapped last, and the file is opened only once the body is complete. A cancel
        /// through the progress data returns before the file is opened, leaving any existing file
        /// as it was.
        /// </summary>
        public void SaveCollaborationData(ICollaborationData collaborationDataOriginal, String fileName,
            DataExportContext exportContext, UiProgressData progressData = null)
        {
            if (progressData != null)
            {
                progressData.StatusMessage = "Exporting data...";
                progressData.ProcessedCount = 0;
                // TotalCount equals the ten failSafeCheck calls below, so a full run ends at 10 of
                // 10.
                progressData.TotalCount = 10;
            }

            // Each call advances progress by one, fires the callback, and reports whether to
            // continue. Without progress data it always returns true, so the export cannot be
            // cancelled.
            var failSafeCheck = new Func<Boolean>(() =>
            {
                if (progressData != null)
                {
                    progressData.ProcessedCount++;

                    if (progressData.ProgressChangedCallback != null)
                        progressData.ProgressChangedCallback();

                    return !progressData.Cancelled;
                }

                return true;
            });

            ICollaborationData collaborationData;

            BoardPoint absoluteTranslation = exportContext.CoordinateSystemTranslation;

            // A non-zero translation is negated and applied to the result of Clone(), and the
            // export works on that copy. A translation of (1000, -200) is applied as (-1000, 200).
            if (absoluteTranslation.X != 0 || absoluteTranslation.Y != 0)
            {
                collaborationData = collaborationDataOriginal.Clone();

                var translation = absoluteTranslation;
                translation.X = -translation.X;
                translation.Y = -translation.Y;

                IdxUtils.ApplyCoordinateSystemTranslation(collaborationData, translation);
            }
            else
                collaborationData = collaborationDataOriginal;

            EDMDDataSet dataModel = new EDMDDataSet();
            dataModel.ProcessInstruction = new EDMDProcessInstruction[]
            {
                new EDMDProcessInstructionSendInformation()
            };

            EDMDHeader header = new EDMDHeader
            {
                CreatorSystem = "Melnotro Designer " + hostingService.ProductVersion
            };

            dataModel.Header = header;

            List<EDMDObject> bodyItems = new List<EDMDObject>();
            List<EDMDUserProperty> designSummaryProperties = new List<EDMDUserProperty>();

            WriteEdmdSystem(bodyItems);
            WriteLengthUnit(collaborationData, header, bodyItems, designSummaryProperties);
            WriteIdxVersion(header);

            if (!failSafeCheck())
                return;

            // The collaboration-state properties, change items included, are written only when
            // saving collaboration state.
            if (exportContext.ExportReason == DataExportReason.SaveCollaborationState)
            {
                WriteWorkflowState(collaborationData, designSummaryProperties);
                WriteLayersExportMode(collaborationData, designSummaryProperties);
                WriteCopperExportFeatures(collaborationData, designSummaryProperties);
                WriteCollaborationFlags(collaborationData, designSummaryProperties);
                WriteChangeItems(collaborationData, designSummaryProperties);
                WriteCoordinateSystemTranslation(collaborationData, designSummaryProperties);
            }

            if (!failSafeCheck())
                return;

            // Only a baseline export writes actual copper geometry and via holes, and only a
            // baseline marks its items as baseline.
            bool isBaseline = exportContext.ExportReason == DataExportReason.ExportBaseline;

            WriteLayers(collaborationData, bodyItems, exportContext.LayersExportMode, !isBaseline);
            if (!failSafeCheck())
                return;

            WriteComponents(collaborationData, bodyItems, collaborationData.ComponentTypes, isBaseline, null);
            if (!failSafeCheck())
                return;

            WriteHoles(collaborationData, bodyItems, collaborationData.Holes, isBaseline, null);
            if (!failSafeCheck())
                return;

            WriteCutouts(collaborationData, bodyItems, collaborationData.Cutouts, isBaseline, null);
            if (!failSafeCheck())
                return;

            if (collaborationData.BoardKeepouts != null)
            {
                WriteKeepouts(collaborationData, bodyItems, collaborationData.BoardKeepouts, isBaseline);
            }
            if (!failSafeCheck())
                return;

            // Each via becomes a plated circular hole named VIA_0, VIA_1 and so on, with the via's
            // hole diameter, so it goes through the same hole writer.
            if (isBaseline && collaborationData.Vias != null)
            {
                List<BoardHole> viaHoles = new List<BoardHole>();

                int viaHolesNum = 0;

                foreach (var via in collaborationData.Vias)
                {
                    viaHoles.Add(new BoardHole
                    {
                        Designator = "VIA_" + viaHolesNum,
                        Diameter = via.HoleDiameter,
                        HoleType = HoleType.Circular,
                        IsPlated = true,
                        Location = via.Location
                    });

                    viaHolesNum++;
                }

                WriteHoles(collaborationData, bodyItems, viaHoles, isBaseline, null);
            }

            if (!failSafeCheck())
                return;

            // A full export always carries revision 1.
            int dataRevision = 1;

            WriteBoardNameAndRevision(collaborationData, designSummaryProperties, dataRevision);
            WriteDesignSummary(designSummaryProperties.ToArray(), bodyItems);

            EDMDDataSetBody body = new EDMDDataSetBody()
            {
                Items = bodyItems.ToArray()
            };

            dataModel.Body = body;

            if (!failSafeCheck())
                return;

            // FileMode.Create replaces any existing file with the same name.
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                dataSerializationService.SaveData(dataModel, fs);
            }

            // The result is ignored: the file is already written, so a cancel at this point only
            // updates progress.
            failSafeCheck();
        }


        private const string ADToolName = "Melnotro Designer";

        /// <summary>
        /// Returns the item's existing history plus one new record for its current state.
        /// WriteChangeItems stores the result back on the item; SaveChanges serializes it. The new
        /// index is one above the highest existing index, or 1 when there is no history: indexes 1
        /// and 3 give 4. Accepted and Rejected map to their own transaction states, and any other
        /// state maps to the initial one. Proposed items record their proposition comment, all
        /// others the response comment.
        /// </summary>
        private HistoryRecord[] GetHistoryForChangeItem(DataChangeItem changeItem)
        {
            string transactionState = "ICMIDX_TRANSACTION_STATE_INITIAL";

            if (changeItem.State == DataChangeState.Accepted)
            {
                transactionState = "ICMIDX_TRANSACTION_STATE_ACCEPT";
            }
            else if (changeItem.State == DataChangeState.Rejected)
            {
                transactionState = "ICMIDX_TRANSACTION_STATE_REJECT";
            }

            var records = new List<HistoryRecord>();

            if (changeItem.History != null)
                records.AddRange(changeItem.History);

            int incrementalIndex = 0;

            if (records.Any())
                incrementalIndex = records.Max(x => x.Index);

            records.Add(new HistoryRecord
            {
                Index = (incrementalIndex + 1),
                TransactionState = transactionState,
                Login = hostingService.UserLogin,
                Date = DateTime.Now,
                ToolName = ADToolName,
                ToolRevision = hostingService.ProductVersion,
                Comments = changeItem.State == DataChangeState.Proposed ? changeItem.PropositionComment : changeItem.ResponseComment
            });

            return records.ToArray();
        }

        /// <summary>
        /// Throws with every duplicated name quoted and comma-separated: names Top, Top, GND, GND
        /// give 'Top', 'GND'. Names are compared with default string equality, so case matters.
        /// </summary>
        private void EnsureLayersHaveUniqueNames(IEnumerable<BoardLayer> layers)
        {
            var groups = layers.GroupBy(x => x.Name).Where(x => x.Count() > 1);
            int cnt = groups.Count();

            if (cnt == 0)
                return;

            string layerLogicalNames = "";

            int idx = 0;

            foreach (var g in groups)
            {
                layerLogicalNames += string.Format("'{0}'", g.Key);

                if (idx < cnt - 1)
                    layerLogicalNames += ", ";

                idx++;
            }

            throw new Exception("Cannot export board layers with non-unique names: " + layerLogicalNames + ".");
        }

        /// <summary>
        /// Writes a change transaction for the items in changes, then a body holding the layers and
        /// only the changed components, holes and cutouts. Removed objects are looked up in idxData
        /// and all others in boardData, both after the same translation handling as
        /// SaveCollaborationData. Unlike that method, it reports no progress and never writes
        /// copper geometry.
        /// </summary>
        public void SaveChanges(ICollaborationData boardDataOriginal, ICollaborationData idxDataOriginal,
            DataChanges changes, String fileName, DataExportContext exportContext)
        {
            EDMDDataSet dataModel = new EDMDDataSet();

            ICollaborationData boardData;
            ICollaborationData idxData;

            BoardPoint absoluteTranslation = exportContext.CoordinateSystemTranslation;

            if (absoluteTranslation.X != 0 || absoluteTranslation.Y != 0)
            {
                var translation = absoluteTranslation;
                translation.X = -translation.X;
                translation.Y = -translation.Y;

                boardData = boardDataOriginal.Clone();
                IdxUtils.ApplyCoordinateSystemTranslation(boardData, translation);

                idxData = idxDataOriginal.Clone();
                IdxUtils.ApplyCoordinateSystemTranslation(idxData, translation);
            }
            else
            {
                boardData = boardDataOriginal;
                idxData = idxDataOriginal;
            }

            EDMDProcessInstructionSendChanges sendChangesInstruction = new EDMDProcessInstructionSendChanges();

            int changeItemsNum = 0;

            List<EDMDChange> changeItems = new List<EDMDChange>();

            foreach (var changeItem in changes.Items)
            {
                List<EDMDUserProperty> changeProperties = new List<EDMDUserProperty>();

                // A change whose object cannot be found is marked rejected on the caller's item.
                // This happens before the history is built, so the new history record carries the
                // reject state.
                var originalObject = (changeItem.ChangeType == DataChangeType.Removed ? idxData : boardData).GetBoardObjectByDesignator(changeItem.ObjectDesignator);
                if (originalObject == null)
                    changeItem.State = DataChangeState.Rejected;

                // The new item identifier carries the same version, revision and sequence values
                // for every change.
                EDMDChange change = new EDMDChange
                {
                    id = "CHANGE_" + changeItemsNum,
                    NewItem = new EDMDIdentifier
                    {
                        SystemScope = EcadSystemId,
                        Number = changeItem.ObjectDesignator,
                        Version = "1",
                        Revision = "0",
                        Sequence = "1"
                    }
                };

                HistoryRecord[] changeHistory = GetHistoryForChangeItem(changeItem);

                changeProperties.Add(new EDMDUserAnyProperty
                {
                    Key = new EDMDName[]
                    {
                        new EDMDName
                        {
                            SystemScope = EcadSystemId,
                            ObjectName = "IDX_HISTORY"
                        }
                    },
                    Value = new EDMDUserAnyPropertyValue
                    {
                        Any = dataSerializationService.SerializeIdxHistoryRecords(changeHistory)
                    }
                });

                String transactionSubType1;

                // Added, removed and placement changes map to the add, delete and modify subtypes;
                // a removal also names the deleted instance. Any other change type throws.
                switch (changeItem.ChangeType)
                {
                    case DataChangeType.Added:
                        transactionSubType1 = "IDX_TRANSACTION_TYPE_ADD";
                        break;

                    case DataChangeType.Removed:
                        transactionSubType1 = "IDX_TRANSACTION_TYPE_DELETE";
                        change.DeletedInstanceName = new EDMDName[]
                        {
                            new EDMDName
                            {
                                SystemScope = EcadSystemId,
                                ObjectName = changeItem.ObjectDesignator,
                            }
                        };

                        break;

                    case DataChangeType.PlacementChanged:
                        transactionSubType1 = "IDX_TRANSACTION_TYPE_MODIFY";
                        break;

                    default:
                        throw new Exception();
                }

                changeProperties.Add(new EDMDUserSimpleProperty
                {
                    Key = new EDMDName[]
                    {
                        new EDMDName
                        {
                            SystemScope = EcadSystemId,
                            ObjectName = "IDX_TRANSACTION_TYPE"
                        }
                    },
                    Value = "IDX_TRANSACTION_TYPE_CHANGE"
                });

                changeProperties.Add(new EDMDUserSimpleProperty
                {
                    Key = new EDMDName[]
                    {
                        new EDMDName
                        {
                            SystemScope = EcadSystemId,
                            ObjectName = "IDX_TRANSACTION_SUBTYPE1"
                        }
                    },
                    Value = transactionSubType1
                });

                // Subtype 2 is written only when the object was found. Components get the
                // component label; every other object type, cutouts included, gets the hole label.
                if (originalObject != null)
                {
                    changeProperties.Add(new EDMDUserSimpleProperty
                    {
                        Key = new EDMDName[]
                        {
                            new EDMDName
                            {
                                SystemScope = EcadSystemId,
                                ObjectName = "IDX_TRANSACTION_SUBTYPE2"
                            }
                        },
                        Value = originalObject.ObjectType == BoardObjectType.Component ? "IDX_OBJECT_COMPONENT" : "IDX_OBJECT_HOLE"
                    });
                }

                change.UserProperty = changeProperties.ToArray();

                changeItems.Add(change);

                changeItemsNum++;
            }

            sendChangesInstruction.Changes = new EDMDAbstractChange[]
            {
                new EDMDTransaction
                {
                    Change = changeItems.ToArray()
                }
            };

            dataModel.ProcessInstruction = new EDMDProcessInstruction[]
            {
                sendChangesInstruction
            };

            EDMDHeader header = new EDMDHeader
            {
                CreatorSystem = "Melnotro Designer " + hostingService.ProductVersion
            };

            dataModel.Header = header;

            List<EDMDUserProperty> designSummaryProperties = new List<EDMDUserProperty>();

            List<EDMDObject> bodyItems = new List<EDMDObject>();

            WriteEdmdSystem(bodyItems);

            // The unit is set from the BaselineUnitImperial flag of the export context rather than
            // kept from the board. With no translation, boardData is the caller's own object, so
            // its Unit changes too.
            if ((exportContext.CollaborationFlags & BoardCollaborationFlags.BaselineUnitImperial) != 0)
            {
                boardData.Unit = BoardUnitType.Imperial;
            }
            else
            {
                boardData.Unit = BoardUnitType.Metric;
            }

            WriteLengthUnit(boardData, header, bodyItems, designSummaryProperties);
            WriteIdxVersion(header);

            // Copper geometry is never written for a change export.
            WriteLayers(boardData, bodyItems, exportContext.LayersExportMode, true);

            Dictionary<string, BoardComponentTypeShaped> modifiedComponentBodies = new Dictionary<string, BoardComponentTypeShaped>();
            List<BoardHole> modifiedHoles = new List<BoardHole>();
            List<BoardCutout> modifiedCutouts = new List<BoardCutout>();

            HashSet<BoardComponent> acceptedComponents = new HashSet<BoardComponent>();
            HashSet<BoardHole> acceptedHoles = new HashSet<BoardHole>();
            HashSet<BoardCutout> acceptedCutouts = new HashSet<BoardCutout>();

            // Collects the changed objects for the body. Each changed component is added to a copy
            // of its type whose component list holds only changed components, so WriteComponents
            // writes one part per type and instances only for those components. Holes and cutouts
            // are listed directly. Objects that cannot be found are skipped.
            foreach (var changeItem in changes.Items)
            {
                ICollaborationData collaborationData;

                switch (changeItem.ChangeType)
                {
                    case DataChangeType.Added:
                    case DataChangeType.PlacementChanged:
                        collaborationData = boardData;
                        break;

                    case DataChangeType.Removed:
                        collaborationData = idxData;
                        break;

                    default:
                        throw new Exception();
                }

                var changedObject = collaborationData.GetBoardObjectByDesignator(changeItem.ObjectDesignator);
                if (changedObject != null)
                {
                    if (changedObject.ObjectType == BoardObjectType.Component)
                    {
                        var component = (BoardComponent)changedObject;

                        string componentTypeId = component.ComponentType.Id;

                        BoardComponentTypeShaped componentTypeShaped;
                        if (!modifiedComponentBodies.TryGetValue(componentTypeId, out componentTypeShaped))
                        {
                            // The type is looked up in the same data set the object came from. The
                            // body shape is shared, while the type is cloned and its component
                            // list cleared before the changed components are added.
                            var originalComponentTypeShaped = collaborationData.GetComponentTypeById(componentTypeId);

                            componentTypeShaped = new BoardComponentTypeShaped()
                            {
                                BodyShape = originalComponentTypeShaped.BodyShape,
                                ComponentType = (BoardComponentType)originalComponentTypeShaped.ComponentType.Clone()
                            };

                            componentTypeShaped.ComponentType.Components.Clear();

                            modifiedComponentBodies.Add(componentTypeId, componentTypeShaped);
                        }

                        componentTypeShaped.ComponentType.Components.Add(component);

                        if (changeItem.State == DataChangeState.Accepted)
                            acceptedComponents.Add(component);
                    }
                    else if (changedObject.ObjectType == BoardObjectType.Hole)
                    {
                        var hole = (BoardHole)changedObject;

                        modifiedHoles.Add(hole);

                        if (changeItem.State == DataChangeState.Accepted)
                            acceptedHoles.Add(hole);
                    }
                    else if (changedObject.ObjectType == BoardObjectType.Cutout)
                    {
                        var cutout = (BoardCutout)changedObject;

                        modifiedCutouts.Add(cutout);

                        if (changeItem.State == DataChangeState.Accepted)
                            acceptedCutouts.Add(cutout);
                    }
                }
            }

            // Accept flags are written only once some change has left the proposed state; from
            // then on every written object carries true or false.
            bool useResolutionControl = changes.Items.Any(x => x.State != DataChangeState.Proposed);

            WriteComponents(boardData, bodyItems, modifiedComponentBodies.Values, false,
                useResolutionControl ? acceptedComponents : null);

            WriteHoles(boardData, bodyItems, modifiedHoles, false,
                useResolutionControl ? acceptedHoles : null);

            WriteCutouts(boardData, bodyItems, modifiedCutouts, false,
                useResolutionControl ? acceptedCutouts : null);

            // A change export carries revision 2, with the design file name taken from the IDX
            // data.
            WriteBoardNameAndRevision(idxData, designSummaryProperties, 2);
            WriteDesignSummary(designSummaryProperties.ToArray(), bodyItems);

            EDMDDataSetBody body = new EDMDDataSetBody()
            {
                Items = bodyItems.ToArray()
            };

            dataModel.Body = body;

            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                dataSerializationService.SaveData(dataModel, fs);
            }
        }
    }
}
