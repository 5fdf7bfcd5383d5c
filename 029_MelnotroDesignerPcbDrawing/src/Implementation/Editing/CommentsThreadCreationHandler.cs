/*
 * Places a comment thread item on a drawing page with the mouse and opens the comment popup for
 * it. Mouse moves carry the item to the page under the cursor and update its point or the area
 * being dragged. Left button down anchors the start point, and left button up ends the edit,
 * cancelled when the target page is not valid. On a committed end, the page is rendered to a
 * bitmap, a thread is created through the comments service, and the popup is shown at the item's
 * screen position. A freehand mode also exists: with the button held, moves add points, release
 * sends the line to the service, and right click or Escape leaves the mode. IsMouseDown carries
 * the button state between these handlers.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces;
using Brush = System.Windows.Media.Brush;
using Color = System.Windows.Media.Color;
using Point = System.Windows.Point;
using RenderTargetBitmap = System.Windows.Media.Imaging.RenderTargetBitmap;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing;

public class CommentsThreadCreationHandler : CreationEditingModeHandler
{
    /// <summary>
    /// At 96 DPI one bitmap pixel equals one WPF unit, so the pixel size of the screenshot matches
    /// the sheet size in units.
    /// </summary>
    private const double BitmapDpi = 96.0;
    private readonly IDrawingCommentsService commentsService;

    /// <summary>
    /// Both casts throw InvalidCastException if this handler is attached to a different item or
    /// editor type.
    /// </summary>
    private CommentsThreadItem CommentsItem => (CommentsThreadItem)Item;
    private CommentThreadEditor ItemEditor => (CommentThreadEditor) Editor;

    private bool IsMouseDown { get; set; }
    
    public CommentsThreadCreationHandler(IDrawingCommentsService commentsService)
    {
        this.commentsService = commentsService;
    }

    /// <summary>
    /// Creates the item only on the first entry. HasCreationStarted is set before InitializeNewItem
    /// runs, and later entries reuse the existing item.
    /// </summary>
    public override bool OnBeginEditImpl()
    {
        if (EditingData.Item == null)
        {
            EditingData.Item = Editor.CreateNewItem();

            Editor.HasCreationStarted = true;
            Editor.InitializeNewItem();
        }

        return true;
    }

    /// <summary>
    /// Copies the WPF pixels straight into a GDI+ bitmap. This works because Pbgra32 and
    /// Format32bppPArgb have the same premultiplied BGRA byte layout. Int32Rect.Empty copies the
    /// whole source, and the buffer size is Height × Stride; for example, 800×600 pixels give a
    /// stride of 3200 bytes and 1,920,000 bytes in all.
    /// </summary>
    private Bitmap GetBitmap(BitmapSource source)
    {
        var bmp = new Bitmap(source.PixelWidth, source.PixelHeight, PixelFormat.Format32bppPArgb);
        var data = bmp.LockBits(new Rectangle(System.Drawing.Point.Empty, bmp.Size), ImageLockMode.WriteOnly, PixelFormat.Format32bppPArgb);
        try
        {
            source.CopyPixels(Int32Rect.Empty, data.Scan0, data.Height * data.Stride, data.Stride);
        }
        finally
        {
            bmp.UnlockBits(data);
        }

        return bmp;
    }

    /// <summary>
    /// Renders the page through the document renderer into a DrawingVisual, then rasterises it at
    /// sheet size. GetHbitmap creates a separate GDI bitmap handle, which stays valid after the
    /// Bitmap wrapper is disposed.
    /// </summary>
    private IntPtr MakeScreenshot(DrawingDocumentPage page)
    {
        var dv = new System.Windows.Media.DrawingVisual();
        using (var dc = dv.RenderOpen())
        {
            var wrapper = BitmapDrawingContextWrapper.Create(dc, ComponentCompositionService);
            EditingData.UI.GetDocumentRenderer().RenderToWrapper(wrapper, page);
        }

        // The casts below truncate the size, so a sheet 297.9 units wide gives a 297-pixel bitmap.
        double w = page.SheetProperties.Size.Width;
        var h = page.SheetProperties.Size.Height;
        var result = new RenderTargetBitmap((int)w, (int)h, BitmapDpi, BitmapDpi, System.Windows.Media.PixelFormats.Pbgra32);
        result.Render(dv);
        using (var bitmap = GetBitmap(result))
        {
            return bitmap.GetHbitmap();
        }
    }
    
    /// <summary>
    /// Does nothing unless creation has started. A cancel removes the item from its page. A commit
    /// with no page does nothing.
    /// </summary>
    public override void OnEndEditImpl(bool cancel)
    {
        if (HasCreationStarted)
        {
            if (cancel)
            {
                Item.Page?.Items.Remove(Item);
                return;
            }

            if (Item.Page != null)
            {
                // Times the span from here until the popup is requested, and reports it in
                // milliseconds to analytics.
                var watch = Stopwatch.StartNew();
                var pageRenderer = EditingData.UI.GetPageRenderer(Item.Page);
                var fileName = Path.GetFileName(EditingData.UI.Document.FileName);
                var project = Editor.BoardDiscoveryService.GetProjectByServerDocument(EditingData.UI.DxpServerDocument);
                var startPoint = CommentsItem.StartPoint;
                var endPoint = CommentsItem.EndPoint;
                var position = CommentsItem.Location;
                
                var projectGuid = project.DM_ManagedProjectGUID();
                var screenshot = MakeScreenshot(Item.Page);
                var docId = Item.Document.GetDocumentId();
                // A click with no drag leaves the start and end points equal, because both are set
                // on button down. Area kind is chosen only in area mode and when HasDistance holds
                // for the two points.
                var kind = ItemEditor.IsDrawingArea && startPoint.HasDistance(endPoint) ? EDP.TCommentThreadKind.ctkArea : EDP.TCommentThreadKind.ctkPoint;
                
                var commentsThreadGuid = commentsService.CreateCommentsThread(fileName, kind, position, startPoint, endPoint, Item.Page.Id.ToString(), projectGuid, docId, screenshot);
                // The page position goes through canvas and screen coordinates and ToUndpi, and is
                // then truncated to whole numbers for the popup.
                var posOnPage = pageRenderer.PointOnPageToCanvas(position);
                var widow = EditingData.UI.ToUndpi(pageRenderer.CanvasPointToScreenPoint(posOnPage).ToVector());

                // Set before the popup is shown. StopFreehandDrawing checks Active to decide
                // whether to show the popup again.
                CommentsItem.Active = true;
                commentsService.ShowCommentPopup(projectGuid, commentsThreadGuid, (int)widow.X, (int)widow.Y);
                var fileKindServerSide = EditingData.UI.DxpServerDocument.GetKind();
                EDP.Analytics.TrackServerScopeFeature("Performance", $"Comment.Place.TimeToSeePopup." + fileKindServerSide, (int)watch.ElapsedMilliseconds);
            }
        }
    }

    /// <summary>
    /// With no page under the snapped point, the edit is cancelled. Otherwise the location, start
    /// and end points are all anchored at the snap, and area mode makes later moves stretch only
    /// EndPoint. IsMouseDown is set even when creation has not started, so freehand moves can add
    /// points.
    /// </summary>
    public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
    {
        if (HasCreationStarted)
        {
            var snapManagerResult = SnapManager.GetSnapPosition(
                cursorLocationInWindow.ToVector(), 
                DrawingHitTestOptions.None, GetMovingSnapFilters(null));

            var page = snapManagerResult.GetPage();
            if (page == null)
            {
                Editor.OnEndEdit(true);
            }
            else
            {
                CommentsItem.Location = snapManagerResult.SnapPosition.ToWindowsPoint();
                
                CommentsItem.StartPoint = CommentsItem.Location;
                CommentsItem.EndPoint = CommentsItem.Location;
                ItemEditor.IsDrawingArea = true;
            }
        }
        IsMouseDown = true;
        return true;
    }

    public override bool OnMouseMove(Point cursorLocationInWindow)
    {
        UpdatePageAndLocation(cursorLocationInWindow);
        return true;
    }

    /// <summary>
    /// The freehand branch comes first and returns without ending the edit. A null line is simply
    /// dropped. Otherwise an invalid target page cancels the edit and a valid one commits it.
    /// </summary>
    public override bool OnLeftMouseButtonUp(Point cursorLocationInWindow)
    {
        IsMouseDown = false;
        var snapManagerResult = SnapManager.GetSnapPosition(
            cursorLocationInWindow.ToVector(), 
            DrawingHitTestOptions.None, GetMovingSnapFilters(null));
        if (CommentsItem.IsBeingFreehandDrawing)
        {
            var line = CommentsItem.StopFreehandDrawingLine();
            if (line != null)
            {
                var projectGuid = Editor.BoardDiscoveryService.GetProjectByServerDocument(EditingData.UI.DxpServerDocument).DM_ManagedProjectGUID();
                commentsService.AddFreehandLine(projectGuid, CommentsItem.CommentId, line);
            }
            return true;
        }
        
        if (!snapManagerResult.IsTargetPageValidForItem(Item))
        {
            Editor.OnEndEdit(true);
            return true;
        }
            
        Editor.OnEndEdit(false);
        
        return true;
    }

    /// <summary>
    /// Returns false when not in freehand mode, so the right click is reported as not handled.
    /// </summary>
    public override bool OnRightMouseButtonDown(Point cursorLocationInWindow)
    {
        return StopFreehandDrawing();
    }

    /// <summary>
    /// Only Escape is considered; every other key returns false.
    /// </summary>
    public override bool OnKeyDown(Key key, Keys modifiers, Point cursorLocationInWindow)
    {
        return key == Key.Escape && StopFreehandDrawing();
    }

    public bool StopFreehandDrawing()
    {
        if (!CommentsItem.IsBeingFreehandDrawing)
            return false;

        CommentsItem.IsBeingFreehandDrawing = false;
        if (CommentsItem.Active)
            ShowCommentPopUp();
        return true;
    }

    /// <summary>
    /// Takes the page from HitTestResult.Page, unlike the button handlers, which call GetPage().
    /// While creating, the item moves to the page under the cursor, unless it already sits on a
    /// page in area mode, where it stays put. In point mode both points follow the cursor, and in
    /// area mode only EndPoint moves.
    /// </summary>
    private void UpdatePageAndLocation(Point cursorLocationInWindow)
    {
        var snapManagerResult = SnapManager.GetSnapPosition(
            cursorLocationInWindow.ToVector(), 
            DrawingHitTestOptions.None, GetMovingSnapFilters(null));
        var page = snapManagerResult.HitTestResult.Page;

        if (page == null)
            return;

        if (HasCreationStarted)
        {
            if (page != Item.Page)
            {
                if (Item.Page != null && ItemEditor.IsDrawingArea)
                    return;

                if (Item.Page != null)
                    Item.Page.Items.Remove(Item);
                page.Items.Add(Item);
            }
        }


        if (snapManagerResult.IsTargetPageValidForItem(Item))
        {
            var windowsPoint = snapManagerResult.SnapPosition.ToWindowsPoint();
            if (CommentsItem.IsBeingPlaced)
            {
                if (ItemEditor.IsDrawingArea)
                {
                    CommentsItem.EndPoint = windowsPoint;
                }
                else
                {
                    CommentsItem.StartPoint = windowsPoint;
                    CommentsItem.EndPoint = windowsPoint;
                }
            }

            else if (CommentsItem.IsBeingFreehandDrawing && IsMouseDown)
                CommentsItem.AppendFreehandPoint(windowsPoint);

            // Location is the maximum corner of the start and end points; for example, start
            // (10,40) and end (30,20) give (30,40). It is recalculated on every valid move, even
            // outside placing and freehand modes.
            CommentsItem.Location = new Point(Math.Max(CommentsItem.StartPoint.X, CommentsItem.EndPoint.X), Math.Max(CommentsItem.StartPoint.Y, CommentsItem.EndPoint.Y));
        }
    }

    /// <summary>
    /// Uses the same page-to-screen conversion as OnEndEditImpl but shows the popup for the thread
    /// already stored in CommentId.
    /// </summary>
    private void ShowCommentPopUp()
    {
        var projectGuid = Editor.BoardDiscoveryService.GetProjectByServerDocument(EditingData.UI.DxpServerDocument).DM_ManagedProjectGUID();
        var pageRenderer = EditingData.UI.GetPageRenderer(Item.Page);
        var posOnPage = pageRenderer.PointOnPageToCanvas(CommentsItem.Location);
        var widow = EditingData.UI.ToUndpi(pageRenderer.CanvasPointToScreenPoint(posOnPage).ToVector());
        commentsService.ShowCommentPopup(projectGuid, CommentsItem.CommentId, (int)widow.X, (int)widow.Y);
    }
}
