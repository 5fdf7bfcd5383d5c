/*
 * Turns an MBA source document into projection data for drawing views. For a 3D view, it exports
 * the view's parts to a temporary STEP file and loads that file into a cloned OCC shape. It then
 * registers empty projection data under the view's projection parameters and queues a full
 * projection task to fill it. Section views reuse the source 3D view's part list and queue a
 * section task, with bounds converted from millimetres to points. The parts list is read once into
 * the shared MbaInfo. Section retrieval returns false until that list exists, and within this
 * class the list is only filled on the 3D-view path.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows;
using Rect = System.Windows.Rect;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataRetrieval.Mba;
using Melnotro.Designer.PcbDrawing.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Projection;
using DXP;
using EDP;
using OccProxy;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival.Mba;

[Export(typeof(IMbaDataRetrievalService))]
public class MbaDataRetrievalService : IMbaDataRetrievalService
{

    [Import] private IMeasurementUnitsService measurementUnitsService;
    /// <summary>
    /// Loads the STEP file into a temporary OCC document and returns a clone of its shape, so the
    /// result outlives the disposed document and the original shape. The caller owns the clone and
    /// disposes it.
    /// </summary>
    private OCCShape GetMbaShape(string filename)
    {
        IOccWrapperHelper.SetOCCPath();
        using (var occDocument = new OCCDocument())
        {
            occDocument.LoadFromStep(filename);
            using (var shape = occDocument.GetShape())
            {
                return shape.Clone();
            }
        }
    }

    /// <summary>
    /// Registers new projection data under a clone of the view's parameters, then queues a full
    /// projection that fills that same data object from its own shape clone. This is why the caller
    /// may dispose its shape right after this returns.
    /// </summary>
    private void BuildMbaProjection(
        RetrieveDataContext context,
        OCCShape shape,
        MbaView item)
    {
        ProjectionDrawingData projectData = new ProjectionDrawingData();
        context.BoardData.Projection.SetMbaProjectionData(projectData, item.ProjectionParams.Clone());
        
        FullProjectionContext full = new FullProjectionContext()
        {
            ProjectData = projectData,
            Shape = shape.Clone(),
            ProjectSide = item.ProjectionParams.ViewSide
        };
        context.BoardData.ProjectionTasks.AddFullProjection(full);
    }

    private void EnsureMbaInfo(RetrieveDataContext context)
    {
        if (context.BoardData.MbaInfo == null)
        {
            context.BoardData.MbaInfo = new MbaInformation();
        }
    }

    /// <summary>
    /// Cuts the string at the first NUL character, so "R1\0\0" becomes "R1". A string without NUL
    /// comes back unchanged.
    /// </summary>
    private string TrimName(string value)
    {
        int idx = value.IndexOf('\0');
        if (idx == -1)
        {
            return value;
        }
        return value.Substring(0, idx);
    }

    /// <summary>
    /// Fills MbaInfo.Parts with a caption and id for each part. An existing array is kept
    /// untouched, so later calls do nothing. The cast below throws if the source document is not an
    /// MBA document.
    /// </summary>
    private bool RetrievePartsInfo(RetrieveDataContext context)
    {
        EnsureMbaInfo(context);
        if (context.BoardData.MbaInfo.Parts != null)
        {
            return true;
        }
        IMBA2_SDK_Document document = (IMBA2_SDK_Document)context.SourceDocument;
        int partsCount = document.GetPartCount();
        context.BoardData.MbaInfo.Parts = new MbaPartInfo[partsCount];
        for (int i = 0; i < partsCount; i++)
        {
            IMBA2_SDK_Part part = IMBA2_SDK_DocumentHelper.GetPart(document, i);
            context.BoardData.MbaInfo.Parts[i] = new MbaPartInfo()
            {
                Caption = TrimName(part.GetName()),
                Id = part.GetPartId()
            };
        }
        return true;
    }

    /// <summary>
    /// Joins ids with '|', so [3, 7, 12] gives "3|7|12". A null or empty array gives an empty
    /// string.
    /// </summary>
    private string GetMbaPartsStr(int[] ids)
    {
        if (ids == null || ids.Length == 0)
        {
            return string.Empty;
        }
        return string.Join("|", ids.Select(id => id.ToString()));
    }
    
    /// <summary>
    /// Returns early when projection data is already registered for these parameters.
    /// BuildMbaProjection registers it at the end of this method, so repeated calls with the same
    /// parameters export only once.
    /// </summary>
    public bool RetrieveBoardInformationForMbaView(RetrieveDataContext context, MbaView item)
    {
        if (context.BoardData.Projection.GetMbaProjectionData(item.ProjectionParams) != null)
        {
            return true;
        }

        if (!RetrievePartsInfo(context))
        {
            return false;
        }
        
        // The export writes to a temp path with a .step extension. The finally block deletes that
        // path even when loading or projection throws.
        string filename = Path.ChangeExtension(Path.GetTempFileName(), ".step");
        ((IMBA2_SDK_Document)context.SourceDocument).Export3DStep(filename, GetMbaPartsStr(item?.ProjectionParams?.PartIds));
        try
        {
            using (var shape = GetMbaShape(filename))
            {
                BuildMbaProjection(context, shape, item);
            }
        }
        finally
        {
            File.Delete(filename);
        }
        return true;
    }

    /// <summary>
    /// Converts the model's bounding box from millimetres to points. For example, a box from (0,0)
    /// to (10,5) mm gives a Rect at the origin, 10 mm wide and 5 mm high, expressed in points. A
    /// void box falls back to the default view rectangle.
    /// </summary>
    private Rect GetMbaViewBounds(ShapeManager shapeManager, OCCShape model)
    {
        using (var bnd = shapeManager.GetBoundBox(model))
        {
            if (!bnd.IsVoid())
            {
                double minX = measurementUnitsService.MmsToPoints(bnd.MinX());
                double minY = measurementUnitsService.MmsToPoints(bnd.MinY());
                double maxX = measurementUnitsService.MmsToPoints(bnd.MaxX());
                double maxY = measurementUnitsService.MmsToPoints(bnd.MaxY());
                return new Rect(minX, minY, maxX - minX, maxY - minY);
            }
        }

        return BoardViewBase.DefaultRect;
    }
    
    /// <summary>
    /// Finds the source 3D view by id across all pages of the item's document, exports that view's
    /// parts and queues a section task with the board origin at (0,0). Returns false for a null
    /// item, a missing parts list, or when no MbaView carries the source id.
    /// </summary>
    public bool RetrieveBoardInformationForMbaSectionView(RetrieveDataContext context, MbaSectionView item)
    {
        if (item == null || context.BoardData.MbaInfo?.Parts == null)
        {
            return false;
        }
        MbaView mbaView = item.Document.Pages.SelectMany(page => page.Items).FirstOrDefault(pageItem => pageItem.Id == item.SourceViewId) as MbaView;
        if (mbaView == null)
        {
            return false;
        }
        
        string filename = Path.ChangeExtension(Path.GetTempFileName(), ".step");
        ((IMBA2_SDK_Document)context.SourceDocument).Export3DStep(filename, GetMbaPartsStr(mbaView?.ProjectionParams?.PartIds));
        try
        {
            ShapeManager shapeManager = new ShapeManager();
            using (var shape = GetMbaShape(filename))
            {
                // The shape is cloned into the context because the local shape is disposed when
                // this using block ends. The ShapeManager is handed over to the context as well.
                MbaSectionProjectionContext mbaProjContext = new MbaSectionProjectionContext(item)
                {
                    BoardOrigin = new System.Windows.Point(0, 0),
                    BoardBounds = GetMbaViewBounds(shapeManager, shape),
                    ShapeManager = shapeManager,
                    MbaShape = shape.Clone()
                };
                context.BoardData.ProjectionTasks.AddMbaSection(mbaProjContext);
            }
        }
        finally
        {
            File.Delete(filename);
        }
        return true;
    }


    /// <summary>
    /// Captures a PNG screenshot of the document's first view and stores it as a bitmap under a
    /// clone of the view settings. Returns true even when no screenshot file appears.
    /// </summary>
    public bool RetrieveBoardInformationForBoardRealisticView(RetrieveDataContext context, BoardRealisticView view)
    {
        IMBA2_SDK_DocumentView mbaView = (IMBA2_SDK_DocumentView)context.SourceDocument.GetView(0);
        
        string backup = null;
        // Item2 holds a saved view-state string. When it is null or empty, the current view is
        // captured as it is and no state is restored afterwards.
        if (!string.IsNullOrEmpty(view.Settings.ViewConfiguration?.Item2))
        {
            backup = mbaView.GetFullViewState();
            mbaView.SetFullViewState(view.Settings.ViewConfiguration.Item2);
        }
        
        string filename = Path.ChangeExtension(Path.GetTempFileName(), ".png");
        mbaView.SaveScreenshot(filename);
        
        if (File.Exists(filename))
        {
            var image = new System.Drawing.Bitmap(filename);
            context.BoardData.Projection.SetBoardRealisticBitmap(view.Settings.Clone(), image);
        }

        // Restores the view state that was in place before the saved configuration was applied.
        if (!string.IsNullOrEmpty(backup))
        {
            mbaView.SetFullViewState(backup);
        }
        
        return true;
    }
    
    /// <summary>
    /// Returns the first view's full state string, the same kind of value
    /// RetrieveBoardInformationForBoardRealisticView applies from ViewConfiguration.
    /// </summary>
    public string GetCurrentViewConfiguration(IServerDocument document)
    {
        IMBA2_SDK_DocumentView mbaView = (IMBA2_SDK_DocumentView)document.GetView(0);
        return mbaView.GetFullViewState();
    }

}
