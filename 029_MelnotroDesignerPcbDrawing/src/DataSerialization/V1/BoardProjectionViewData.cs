/*
 * Converts a board projection view and its projection geometry between the drawing objects and
 * DataContract classes used for V1 storage, in both directions. BoardProjectionViewData is the
 * entry point: its ToData and ToObject call BoardProjectionInformationData, which in turn calls
 * ProjectionStorageData, ComponentProjectionData and MbaProjectionData for each part of the
 * projection. Projection info is written only when a view owns its own copy; a view that uses the
 * board's shared projection stores nothing and gets the shared one back on load. The board's last
 * update time is carried through LastUpdate and handed to the load environment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// Stored form of one projection drawing: a bounding rectangle plus its drawing lines. The
    /// contract name, not the class name, sets the stored element name, so renaming the class keeps
    /// the format but changing Name does not.
    /// </summary>
    [DataContract(Name = "BoardAssemblyProjectionData")]
    class ProjectionStorageData
    {
        [DataMember]
        public RectData Bound { get; set; }

        [DataMember]
        public DrawingLineData[] DrawingLines { get; set; }

        /// <summary>
        /// Null input gives null, so a side or parameter set with no drawing stays absent in the
        /// stored data. The lines are copied into an array at once by ToArray.
        /// </summary>
        public static ProjectionStorageData ToData(ProjectionDrawingData obj)
        {
            if (obj == null)
                return null;
            return new ProjectionStorageData
            {
                Bound = RectData.FromObject(obj.Bound),
                DrawingLines = obj.DrawingLines.Select(x => DrawingLineData.FromObject(x)).ToArray(),
            };
        }

        /// <summary>
        /// Unlike ToData, there is no null guard here, so Bound and DrawingLines must both be
        /// present in the stored data.
        /// </summary>
        public ProjectionDrawingData ToObject()
        {
            return new ProjectionDrawingData
            {
                Bound = Bound.ToObject(),
                DrawingLines = DrawingLines.Select(x => x.ToObject()).ToArray(),
            };
        }
    }

    /// <summary>
    /// Stored form of a BoardProjectionInformation: the board origin, the drawings for each
    /// assembly side, the component projections, the realistic bitmaps and the Mba projections.
    /// </summary>
    [DataContract(Name = "BoardProjectionInformation")]
    class BoardProjectionInformationData
    {
        [DataMember]
        public PointData BoardOrigin { get; set; }

        /// <summary>
        /// Each key is the name of a BoardAssemblyProjectionSide member, and ToObject parses it
        /// back. A side with no drawing has no entry.
        /// </summary>
        [DataMember]
        public IEnumerable<KeyValuePair<string, ProjectionStorageData>> ProjectionData { get; set; }

        /// <summary>
        /// Filled from the source document's board data, not from the projection object, with
        /// DateTime.MinValue when the board has no date. On load it is passed to the environment
        /// through AddUpdateDate.
        /// </summary>
        [DataMember]
        [ObsoleteV19]
        public DateTime LastUpdate { get; set; }

        [DataMember]
        public IEnumerable<ComponentProjectionData> ComponentProjections { get; set; }

        [DataMember]
        public IEnumerable<RealisticBitmapData> RealisticBitmaps { get; set; }

        [DataMember]
        public IEnumerable<MbaProjectionData> MbaProjections { get; set; }

        public static BoardProjectionInformationData ToData(BoardProjectionInformation obj, IFillDataEnvironment environment)
        {
            var projectionInfo = new BoardProjectionInformationData
            {
                BoardOrigin = PointData.FromObject(obj.BoardOrigin),
            };

            projectionInfo.LastUpdate = environment.SourceDocument.BoardData.LastUpdate ?? DateTime.MinValue;

            var projectionData = new List<KeyValuePair<string, ProjectionStorageData>>();
            // Walks every member of the side enum. A side for which GetBoardAssemblyProjectionData
            // returns null is skipped, so the list holds only sides that have a drawing and may be
            // empty.
            foreach (BoardAssemblyProjectionSide viewSide in Enum.GetValues(typeof(BoardAssemblyProjectionSide)))
            {
                var drawingData = obj.GetBoardAssemblyProjectionData(viewSide);
                if (drawingData != null)
                {
                    var sideData = ProjectionStorageData.ToData(drawingData);
                    projectionData.Add(new KeyValuePair<string, ProjectionStorageData>(viewSide.ToString(), sideData));
                }
            }
            projectionInfo.ProjectionData = projectionData;

            // These Select calls are deferred, so each conversion runs only when the serializer
            // enumerates the property. The source collections must still hold their content at
            // that point.
            projectionInfo.ComponentProjections = obj.ComponentProjections.Data.Select(x => ComponentProjectionData.ToData(x));
            projectionInfo.RealisticBitmaps = obj.RealisticViews.Select(x => RealisticBitmapData.ToData(x.Key, x.Value));
            // If the object has no Mba projections, the property stays null rather than empty;
            // ToObject checks for that null.
            projectionInfo.MbaProjections = obj.MbaProjections?.Select(x => MbaProjectionData.ToData(x.Key, x.Value));
            return projectionInfo;
        }

        public BoardProjectionInformation ToObject(IFillObjectEnvironment environment)
        {
            var info = new BoardProjectionInformation();
            info.BoardOrigin = this.BoardOrigin.ToObject();
            // ProjectionData is read with no null check. ToData always sets a list, which may be
            // empty.
            foreach (var item in this.ProjectionData)
            {
                // Enum.Parse throws on a name the enum lacks. Numeric text such as "42" parses to
                // a value that may not be a member, and IsDefined drops it.
                BoardAssemblyProjectionSide viewSide = (BoardAssemblyProjectionSide)Enum.Parse(typeof(BoardAssemblyProjectionSide), item.Key);
                if (Enum.IsDefined(typeof(BoardAssemblyProjectionSide), viewSide))
                {
                    info.SetBoardAssemblyProjectionData(viewSide, item.Value.ToObject());
                }
            }

            // The three optional collections are checked for null, so data without them still
            // loads and just leaves those parts empty.
            if (this.ComponentProjections != null)
            {
                foreach (var item in this.ComponentProjections)
                {
                    info.ComponentProjections.AddComponentProjection(item.ToObject());
                }
            }

            if (this.RealisticBitmaps != null)
            {
                foreach (var item in this.RealisticBitmaps)
                {
                    info.SetBoardRealisticBitmap(item.ToObj(), item.GetBitmap());
                }
            }

            if (this.MbaProjections != null)
            {
                foreach (var item in this.MbaProjections)
                {
                    info.SetMbaProjectionData(item.GetDrawingData(), item.GetParams());
                }
            }
            environment.AddUpdateDate(this.LastUpdate);
            return info;
        }
    }

    /// <summary>
    /// Stored form of a board projection view on a drawing page: which side it shows, its board
    /// outline line style, its variant, the ShowNoBom flag and, when it has its own, its projection
    /// information.
    /// </summary>
    [DataContract]
    class BoardProjectionViewData : BoardViewBaseData
    {
        [DataMember]
        public string ViewSide { get; set; }

        [DataMember]
        public int BoardShapeLineStyleId { get; set; }

        [DataMember]
        public BoardProjectionInformationData ProjectionInformation { get; set; }

        [DataMember]
        public string Variant { get; set; }

        [DataMember]
        public bool ShowNoBom { get; set; }

        /// <summary>
        /// The line style is saved as a resource id from the environment's provider. FillData then
        /// writes the base view fields.
        /// </summary>
        public static BoardProjectionViewData ToData(BoardProjectionView obj, IFillDataEnvironment environment)
        {
            var view = new BoardProjectionViewData
            {
                ViewSide = obj.ViewSide.ToString(),
                BoardShapeLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.BoardShapeLineStyle),
                Variant = obj.Variant,
                ShowNoBom = obj.ShowNoBom,
            };

            // Compares by reference. A view whose ProjectionInfo is the same object as its board's
            // Projection leaves ProjectionInformation null, and ToObject later reattaches the
            // shared object. Only a separate instance is serialized in full.
            if (obj.ProjectionInfo != null && !ReferenceEquals(obj.BoardData.Projection, obj.ProjectionInfo))
            {
                view.ProjectionInformation = BoardProjectionInformationData.ToData(obj.ProjectionInfo, environment);
            }

            FillData(view, obj, environment);
            return view;
        }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            var boardProjectionView = new BoardProjectionView
            (
                this.Id
            )
            {
                ViewSide = (BoardAssemblyProjectionSide)Enum.Parse(typeof(BoardAssemblyProjectionSide), ViewSide),
            };
            // An id of -1 leaves the board shape line style unset, with no lookup.
            if (this.BoardShapeLineStyleId != -1)
            {
                boardProjectionView.BoardShapeLineStyle = environment.LineStyleProvider.GetResource(this.BoardShapeLineStyleId);
            }
            boardProjectionView.Variant = this.Variant;
            boardProjectionView.ShowNoBom = this.ShowNoBom;

            FillObject(boardProjectionView, environment);
            // A null ProjectionInformation means the view used the board's shared projection. The
            // view is pointed back at that same object from the document being filled.
            if (this.ProjectionInformation != null)
            {
                boardProjectionView.ProjectionInfo = ProjectionInformation.ToObject(environment);
            }
            else
            {
                boardProjectionView.ProjectionInfo = environment.FillingDocument.BoardData.Projection;
            }
            return boardProjectionView;
        }
    }

    /// <summary>
    /// Stored form of one component's projection: its bound, its lines, its view side and its
    /// designator.
    /// </summary>
    [DataContract]
    class ComponentProjectionData
    {
        [DataMember]
        public Rect Bound { get; set; }

        [DataMember]
        public DrawingLineData[] DrawingLines { get; set; }

        [DataMember]
        public BoardAssemblyProjectionSide ViewSide { get; set; }

        [DataMember]
        public string Designator { get; set; }

        [DataMember]
        public double DistanceToBoardEdge { get; set; }

        public static ComponentProjectionData ToData(ComponentProjection obj)
        {
            return new ComponentProjectionData
            {
                Bound = obj.Bound,
                DrawingLines = obj.DrawingLines.Select(x => DrawingLineData.FromObject(x)).ToArray(),
                ViewSide = obj.ViewSide,
                Designator = obj.Designator,
            };
        }

        public ComponentProjection ToObject()
        {
            return new ComponentProjection
            {
                Bound = Bound,
                DrawingLines = DrawingLines.Select(x => x.ToObject()).ToArray(),
                ViewSide = ViewSide,
                Designator = Designator,
            };
        }
    }

    /// <summary>
    /// Pairs one Mba projection's parameters with its drawing.
    /// BoardProjectionInformationData.ToObject unpacks it through GetDrawingData and GetParams.
    /// </summary>
    [DataContract]
    class MbaProjectionData
    {
        [DataMember]
        public MbaProjectionParamsData ProjectionParams { get; set; }

        [DataMember]
        public ProjectionStorageData StorageData { get; set; }

        public static MbaProjectionData ToData(MbaProjectionParams projectionParams, ProjectionDrawingData drawingData)
        {
            return new MbaProjectionData { ProjectionParams = MbaProjectionParamsData.FromObject(projectionParams), StorageData = ProjectionStorageData.ToData(drawingData) };
        }

        public MbaProjectionParams GetParams()
        {
            return ProjectionParams.ToObject();
        }

        public ProjectionDrawingData GetDrawingData()
        {
            return StorageData.ToObject();
        }
    }
}
