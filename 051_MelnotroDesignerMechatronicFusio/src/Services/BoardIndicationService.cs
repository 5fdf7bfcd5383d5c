/*
 * Builds a temporary extruded preview body inside the board component of a CAD document to
 * highlight one changed board object, and recolors it to make it blink.
 * CreateIndicationItemForObject removes the previous preview, resolves the application, document,
 * design data and board component through Initialize, and records a document snapshot. It then
 * adjusts the board object for the change type and dispatches by object type to a builder. Each
 * builder prepares geometry and a depth and passes them to CreateIndicatorExtrusionBody, which
 * stores the body in previewIndication. The returned item drives RefreshPreview, and
 * EndPreviewMode hides the body, deletes recorded snapshots after the first match, clears the log
 * and removes the body.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;

using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.FusionAddIn.Design;
using Melnotro.Designer.Mechatronic.FusionAddIn.Extensions;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Services
{
    /// <summary>
    /// Exported through MEF under the contracts interface, so the imported fields below are filled
    /// by composition after construction and are null inside a constructor.
    /// </summary>
    [Export(typeof(Contracts.IBoardIndicationService))]
    class BoardIndicationService : IBoardIndicationService, IApplicationSpecific
    {
        [Import]
        private IBoardGeometryService boardGeometryService;

        [Import]
        private IErrorHandlingService errorHandlingService;

        /// <summary>
        /// The server settings and connection services are used only to build the settings cache
        /// that the explicit CreateIndicationItemForObject2 passes on.
        /// </summary>
        [Import]
        private IServerSettingsService ServerSettingsService;

        [Import]
        private IServerConnectionService ServerConnectionService;

        /// <summary>
        /// Fixed at false; nothing in this class changes it.
        /// </summary>
        public bool IsRunning => false;

        /// <summary>
        /// Set by Initialize; every builder reads BoardThickness from it, so Initialize must
        /// succeed before any builder runs.
        /// </summary>
        private BoardDesignData newData;
        /// <summary>
        /// RefreshPreview reads Color as a packed ARGB integer and applies Transparency only while
        /// the preview is visible.
        /// </summary>
        private IndicationMaterial material = new IndicationMaterial
        {
            Color = 0x00FF00FFu,
            Scale = 1.0,
            Transparency = 0.5
        };
        private FusionDesignDocument assemblyDocument;
        /// <summary>
        /// Holds at most one preview body, shared by CreateIndicatorExtrusionBody, RefreshPreview
        /// and RemovePreviewFeture.
        /// </summary>
        private ExtrudeFeatureObject previewIndication = null;
        private FusionApplication app;
        private FusionComponent boardComponent;
        /// <summary>
        /// Names of the snapshots taken by each item call, gathered until EndPreviewMode deletes
        /// the matches and clears the list.
        /// </summary>
        private List<string> snapshotNames = new List<string>();


        private ExtrudeFeatureObject CreateIndicationBody(BoardObject boardObject)
        {
            // A null boardObject makes the switch value null, so it falls to the default case and
            // no body is built.
            switch (boardObject?.ObjectType)
            {
                case BoardObjectType.BoardComponent:
                    return CreateIndicatorBodyForComponent(boardObject as BoardComponent);

                case BoardObjectType.BoardHole:
                    return CreateIndicatorBodyForHole(boardObject as BoardHole);

                case BoardObjectType.BoardCutout:
                    return CreateIndicatorBodyForCutout(boardObject as BoardCutout);

                case BoardObjectType.BoardArea:
                    return CreateIndicatorBodyForBoardArea(boardObject as BoardArea);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Depth comes from the body height, which CreateIndicationItemForObject may have just
        /// overwritten from the instance attributes.
        /// </summary>
        private ExtrudeFeatureObject CreateIndicatorBodyForComponent(BoardComponent boardComponent)
        {
            var bodyShape = boardComponent.ComponentType.BodyShape;
            // Translate and Rotate act on the result of Clone rather than directly on
            // BodyShape.Shape.
            var geometry = bodyShape.Shape.Clone();

            var location = boardComponent.Location;

            geometry.Translate(location.X, location.Y);
            // Rotation runs after the translation and pivots on the component location, so the
            // shape turns in place around the point it was moved to.
            geometry.Rotate(location, boardComponent.Rotation);

            return CreateIndicatorExtrusionBody(geometry, bodyShape.Height, boardComponent.Placement);
        }

        private ExtrudeFeatureObject CreateIndicatorBodyForCutout(BoardCutout boardCutout)
        {
            // The depth is a whole multiple of the board thickness, as both factors are ints. For
            // example, 5 × 15 gives 75.
            return CreateIndicatorExtrusionBody(boardCutout.Shape, DesignConstants.CutoutHeightPreviewIndication * newData.BoardThickness, BoardComponentPlacement.Unspecified);
        }

        private ExtrudeFeatureObject CreateIndicatorBodyForBoardArea(BoardArea boardArea)
        {
            // Unlike a hole, the area shape from the geometry service is extruded without any
            // translation or rotation.
            var geometry = boardGeometryService.GetBoardObjectShape(boardArea, newData);

            return CreateIndicatorExtrusionBody(geometry, DesignConstants.CutoutHeightPreviewIndication * newData.BoardThickness, boardArea.Placement);
        }

        private ExtrudeFeatureObject CreateIndicatorBodyForHole(BoardHole boardHole)
        {
            var geometry = boardGeometryService.GetBoardObjectShape(boardHole, newData);

            var location = boardHole.Location;

            geometry.Translate(location.X, location.Y);
            geometry.Rotate(location, boardHole.Rotation);

            // A hole is moved and turned like a component, but its depth is
            // HoleHeightPreviewIndication times the board thickness.
            return CreateIndicatorExtrusionBody(geometry, DesignConstants.HoleHeightPreviewIndication * newData.BoardThickness, BoardComponentPlacement.Unspecified);
        }

        private bool Initialize(IndicationContext dataContext)
        {
            // newData is assigned before the application check, so a failed call can still replace
            // the design data from an earlier call.
            this.newData = dataContext.NewDesignData as BoardDesignData;
            app = FusionApplication.Get();
            if (app == null) return false;

            // With no project the active document is used; otherwise the document belonging to
            // that project is looked up.
            assemblyDocument = dataContext.Project == null ? app.ActiveDocument : ProjectService.GetDocument(dataContext.Project);

            if (newData == null || assemblyDocument == null) return false;

            // The board is the first object tagged with the "Board" component parameter; an object
            // that is not a FusionComponent casts to null and initialization fails.
            boardComponent = assemblyDocument.FindObjectsByAttribute(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterType, "Board")
                .FirstOrDefault() as FusionComponent;

            return boardComponent != null;
        }

        private ExtrudeFeatureObject CreateIndicatorExtrusionBody(GeometricShape shape, int depth, BoardComponentPlacement placement)
        {
            // Writes previewIndication directly, so the field holds the new body, or null if the
            // host returns none, even before the caller assigns the result.
            previewIndication = boardComponent.CreateExtrudeFeature(boardComponent.GetBoard(), shape,
                DesignConstants.PreviewIndication, depth, newData.BoardThickness, placement);

            if (previewIndication == null) return null;

            previewIndication.Name = DesignConstants.PreviewIndication;

            return previewIndication;
        }

        private void RemovePreviewFeture()
        {
            if (previewIndication != null)
            {
                // The profile sketch, if there is one, is deleted before the feature; the field is
                // then reset so repeated calls do nothing.
                previewIndication.ProfileSketch?.Delete();

                previewIndication.Delete();
                previewIndication = null;
            }
        }

        #region IBoardIndicationService

        public void BeginPreviewMode(IndicationContext dataContext)
        {
        }

        public IChangeIndicationItem CreateIndicationItem(IndicationContext dataContext, DesignChangeItem changeItem)
        {
            return null;
        }

        IChangeIndicationItem IBoardIndicationService.CreateIndicationItemForObject(IndicationContext dataContext, BoardObject boardObject, DataChangeType changeType)
            => ((IBoardIndicationService)this).CreateIndicationItemForObject2(dataContext, boardObject, new DesignChangeItem { ChangeType = changeType, BoardObject = boardObject });

        IChangeIndicationItem IBoardIndicationService.CreateIndicationItemForObject2(IndicationContext dataContext, BoardObject boardObject, DesignChangeItem changeItem)
            => CreateIndicationItemForObject(dataContext, boardObject, changeItem, new ServerSettingsLazyCache(ServerSettingsService, ServerConnectionService, errorHandlingService));

        public IChangeIndicationItem CreateIndicationItemForObject(IndicationContext dataContext, BoardObject boardObject, DesignChangeItem changeItem, ServerSettingsLazyCache serverSettingsCache)
        {
            // The old preview is removed before Initialize, so no stale body remains even when
            // initialization fails.
            RemovePreviewFeture();

            if (!Initialize(dataContext)) return null;

            var snapshotName = GetRootDocument().CreateSnapshot();
            // An empty snapshot name is not recorded.
            if (!string.IsNullOrEmpty(snapshotName))
            {
                snapshotNames.Add(snapshotName);
            }

            switch (changeItem.ChangeType)
            {
                case DataChangeType.BoardComponentUpdate:
                    var boardComponent = boardObject as BoardComponent;
                    if (boardComponent != null)
                    {
                        var fusionBoardComponent = boardComponent.Component as SimpleFusionComponentProxy;
                        if (fusionBoardComponent == null) return null;

                        var heightString = fusionBoardComponent.Instance.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, "BodyShapeHeight");

                        // A missing or non-integer height ends the call with null and no preview;
                        // the snapshot taken above stays recorded.
                        if (string.IsNullOrEmpty(heightString) || !int.TryParse(heightString, out int height)) return null;

                        boardComponent.ComponentType.BodyShape.Height = height;

                        var points = new List<BoardPoint>();
                        int i = 0;

                        // i is pre-incremented twice per pass, so X and Y come from BodyShape1 and
                        // BodyShape2, then BodyShape3 and BodyShape4. For example,
                        // "0","0","10","5" gives points (0,0) and (10,5); a missing BodyShape5
                        // ends the loop.
                        while (true)
                        {
                            var xString = fusionBoardComponent.Instance.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, "BodyShape" + (++i));
                            var yString = fusionBoardComponent.Instance.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, "BodyShape" + (++i));

                            if (string.IsNullOrEmpty(xString) || string.IsNullOrEmpty(yString)
                                || !int.TryParse(xString, out int x) || !int.TryParse(yString, out int y)) break;

                            points.Add(new BoardPoint(x, y, 0));
                        }

                        // With no readable pair, the existing body shape is kept.
                        if (points.Any())
                        {
                            boardComponent.ComponentType.BodyShape.Shape = new PolylineShape { Points = points.ToArray() };
                        }
                    }
                    break;

                case DataChangeType.BoardCutoutAdd:
                case DataChangeType.BoardCutoutDelete:
                case DataChangeType.BoardCutoutUpdate:
                case DataChangeType.BoardPrimitiveAdd:
                case DataChangeType.BoardPrimitiveUpdate:
                    // For cutout and primitive changes, delete included, the passed object is
                    // replaced by its counterpart in the new design data, matched by designator,
                    // plus UniqueID when it is a BoardCutAbstruct.
                    var cut = boardObject as BoardCutAbstruct;
                    if (cut != null)
                    {
                        boardObject = newData.GetBoardObjectByDesignator(cut.Designator, cut.UniqueID);
                    }
                    else
                    {
                        boardObject = newData.GetBoardObjectByDesignator(boardObject.Designator, null);
                    }
                    break;
            }

            // A reinitialize-replace extrudes the whole board outline with mirrored placement at
            // twice the thickness; a thickness of 15 gives depth 30.
            previewIndication = changeItem.ChangeType == DataChangeType.BoardReinitializeReplace ? 
                CreateIndicatorExtrusionBody(newData.BoardOutline, 2 * newData.BoardThickness, BoardComponentPlacement.Mirror) :
                CreateIndicationBody(boardObject);

            // The item is returned even if no body was built; RefreshPreview then returns without
            // doing anything.
            return new BlinkedIndicationItem(RefreshPreview);
        }

        private void RefreshPreview(bool visible)
        {
            if (assemblyDocument == null || previewIndication == null) return;

            // Hiding passes transparency 0 instead of the material value; a failed color change is
            // logged, not thrown.
            var isColorSetted = previewIndication.SetColor(Color.FromArgb((int)material.Color), "PreviewColor", visible ? material.Transparency : 0);
            if (!isColorSetted)
            {
                errorHandlingService.Logger.Error("Cannot set color for preview");
            }
        }

        public void EndPreviewMode(IndicationContext dataContext)
        {
            // The preview is recolored as hidden before snapshots and the body are removed.
            RefreshPreview(false);

            if (snapshotNames.Any())
            {
                // Only snapshots whose timeline name was recorded are matched, and the first match
                // in enumeration order is skipped, so it is kept while the rest are deleted.
                var snapshots = GetRootDocument().GetSnapshots().Where(sn => snapshotNames.Contains(sn.TimelineObject.Name)).Skip(1);
                foreach (var snapshot in snapshots)
                {
                    snapshot.Delete();
                }
                snapshotNames.Clear();
            }

            errorHandlingService.ClearLog();
            RemovePreviewFeture();
        }

        private FusionDesignDocument GetRootDocument()
        {
            // Asks the application again instead of using the cached app, and yields its current
            // active document, which may differ from the project document chosen in Initialize.
            var document = FusionApplication.Get().ActiveDocument;

            if (document == assemblyDocument) return assemblyDocument;

            return document;
        }

        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            // Only the CAD hosting application is supported.
            return applicationId == HostingApplicationType.CAD;
        }


        /// <summary>
        /// The batch start and end hooks do nothing; each item call manages its own state.
        /// </summary>
        public void BeginCreateIndicationItems(IndicationContext dataContext)
        {
        }

        public void EndCreateIndicationItems(IndicationContext dataContext)
        {
        }

        #endregion
    }
}
