/*
 * Connects drawing comment threads to the host's Comments server module. It creates graphical
 * threads that carry project, document, page and file-type data. It also lists a drawing's
 * threads, reads task and page properties back and adds freehand polylines to threads. Every
 * service call goes through CommentsService, which starts the module on first use and caches the
 * service. Geometry crosses a fixed scale: document doubles are multiplied by 100000 and truncated
 * to ints for the service, then divided back on the way out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Windows;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces;



namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting
{
	/// <summary>
	/// Responsible for all interaction with the Comment service, and its underlying storage.
	/// </summary>
	[Export(typeof(IDrawingCommentsService))]
	public class DrawingCommentsService : IDrawingCommentsService
	{
		private const string CommentServerModuleName = "Comments";

		private const string ExtraPropertyDocumentType = "DocumentType";
		private const string ExtraPropertyDocumentTypePcbDrawing = "PCBDWF";
		private const string ExtraPropertyDocumentTypeHarnessDrawing = "HARDWF";
		private const string ExtraPropertyDocumentTypeMultiBoardDrawing = "MBDWF";
		private const string ExtraPropertyDocumentName = "DocumentName";
		private const string ExtraPropertyPageId = "PageId";
		private const string ExtraPropertyLwTaskId = "LwTaskId";
		private const string ExtraPropertyLwTaskHrid = "LwTaskHrid";

		private const string FileExtensionPcbDrawing = ".PCBDwf";
		private const string FileExtensionHarnessDrawing = ".HarDwf";
		private const string FileExtensionMultiBoardDrawing = ".MbDwf";

		/// <summary>
		/// Scale between document coordinates and the service's integer coordinates; for example,
		/// 1.25 document units are stored as 125000.
		/// </summary>
		private const double ServiceIntCoordinatesFactor = 100000;

		/// <summary>
		/// Lazily filled cache that stays null until the CommentsService getter first runs;
		/// Initialized reads it directly.
		/// </summary>
		private EDP.ICommentService commentsService;

		public EDP.ICommentService CommentsService
		{
			get
			{
				// First access starts the Comments server module, looks it up by the same name and
				// casts it to obtain the service; later accesses reuse the cached instance.
				if (this.commentsService == null)
				{
					DXP.GlobalVars.Client.StartServer(CommentServerModuleName);
					var drawingServerModule = DXP.IClientHelper.GetServerModuleByName(DXP.GlobalVars.Client!, CommentServerModuleName);
					this.commentsService = EDP.ICommentServerModuleHelper.GetCommentService((EDP.ICommentServerModule)drawingServerModule);
				}
				return this.commentsService;
			}

		}

		/// <summary>
		/// True only after CommentsService has been read at least once, so callers can skip work
		/// without starting the server module.
		/// </summary>
		public bool Initialized => this.commentsService != null;

		public bool CommentsFeatureAvailable(out string featureState)
		{
			return this.CommentsService.CommentsFeatureAvailable("PcbDrawing", out featureState);
		}

		public bool CommentingAvailable(DXP.IDXPProject project)
		{
			// The two string arguments are passed empty and the feature state output is discarded,
			// so only the boolean result comes back.
			return this.CommentsService.CommentingAvailable(project, string.Empty, string.Empty, out var featureState);
		}

		public void ShowCommentPopup(string projectGuid, string threadGuid, int x, int y)
		{
			this.CommentsService.ShowCommentThreadPopup(projectGuid, threadGuid, x, y);
		}

		/// <summary>
		/// Builds a graphical thread, fills in kind, ids, coordinates and extra properties, then
		/// adds it with the screen handle narrowed to uint. Returns the thread id the service
		/// reports.
		/// </summary>
		public string CreateCommentsThread(string fileName, EDP.TCommentThreadKind kind, Point location, Point start, Point end, string pageId, string projectId, string docId, nint screen)
		{
			var commentThread = EDP.ICommentServiceHelper.CreateCommentThreadGraphical(this.CommentsService);
			EDP.ICommentThreadHelper.SetKind(commentThread, kind);
			commentThread.SetEntityId(projectId);
			commentThread.SetDocumentUniqueId(docId);
			this.UpdateCoordinates(commentThread, location, start, end);

			// The document type property is set only for recognised drawing extensions; name and
			// page id are always set, even when empty.
			var documentType = this.GetExtraPropertyDocumentTypeByFileName(fileName);
			if (!string.IsNullOrEmpty(documentType))
			{
				commentThread.AddOrSetExtraProperty(ExtraPropertyDocumentType, documentType);
			}
			commentThread.AddOrSetExtraProperty(ExtraPropertyDocumentName, fileName);
			commentThread.AddOrSetExtraProperty(ExtraPropertyPageId, pageId);

			this.CommentsService.AddCommentThread(commentThread, (uint)screen);

			return commentThread.GetThreadId();
		}

		/// <summary>
		/// Uses the backing field rather than the property, so CommentsService must already have
		/// been read before this overload is called.
		/// </summary>
		public void UpdateThreadOnServer(EDP.ICommentThread commentThread)
		{
			commentsService.UpdateCommentThread(commentThread);
		}

		public void UpdateThreadOnServer(string projectGuid, string threadGuid)
		{
			// When the service returns no thread, nothing is sent.
			var commentThread = (EDP.ICommentThreadGraphical)EDP.ICommentServiceHelper.GetCommentThread(this.CommentsService, projectGuid, threadGuid);
			if (commentThread == null)
			{
				return;
			}
			this.commentsService.UpdateCommentThread(commentThread);
		}

		public void SetCoordinatesBack(CommentsThreadItem drawingItem)
		{
			// Writes the item's current points into the service thread object; this method does
			// not call UpdateCommentThread itself.
			var commentThread = (EDP.ICommentThreadGraphical)EDP.ICommentServiceHelper.GetCommentThread(this.CommentsService, drawingItem.ProjectGuid, drawingItem.CommentId);
			this.UpdateCoordinates(commentThread, drawingItem.Location, drawingItem.StartPoint, drawingItem.EndPoint);
		}

		public void SetCoordinates(CommentsThreadItem targetDrawingItem, EDP.ICommentThreadGraphical sourceCommentThread)
		{
			// Rect normalises its corners. Area left 100000, top 200000, right 300000, bottom
			// 600000 gives points (1,2) and (3,6); BottomLeft is (1,6), TopRight is (3,2), and the
			// midpoint computed below is the centre (2,4).
			var startEndRect = new Rect(
				this.FromServiceCoords(sourceCommentThread.GetAreaLeft(), sourceCommentThread.GetAreaTop()),
				this.FromServiceCoords(sourceCommentThread.GetAreaRight(), sourceCommentThread.GetAreaBottom())
			);
			var locationRect = new Rect(
				this.FromServiceCoords(sourceCommentThread.GetTextLeft(), sourceCommentThread.GetTextTop()),
				this.FromServiceCoords(sourceCommentThread.GetTextRight(), sourceCommentThread.GetTextBottom())
			);
			// True when all four text edges are zero, meaning no text position is stored.
			var isLocationRectInitialized = IsNotInitializedRect(locationRect);
			var kind = EDP.ICommentThreadHelper.GetKind(sourceCommentThread);

			// Point threads, and threads of unknown kind, collapse start and end onto the area
			// centre. The text location is that centre when no text position is stored; otherwise
			// it is the text-rectangle corner nearest the centre.
			if (kind == EDP.TCommentThreadKind.ctkPoint || kind == EDP.TCommentThreadKind.ctkUnknown)
			{
				var anchorPoint = startEndRect.BottomLeft + (startEndRect.TopRight - startEndRect.BottomLeft) / 2;

				targetDrawingItem.StartPoint = anchorPoint;
				targetDrawingItem.EndPoint = anchorPoint;
				targetDrawingItem.Location = isLocationRectInitialized
					? targetDrawingItem.StartPoint
					: GetClosesPoint(anchorPoint, new[]
					{
						locationRect.BottomLeft,
						locationRect.BottomRight,
						locationRect.TopLeft,
						locationRect.TopRight,
					});
			}
			else
			{
				// Other kinds keep the area diagonal: start is the left/bottom corner and end is
				// the right/top corner of the normalised rectangle.
				targetDrawingItem.StartPoint = startEndRect.BottomLeft;
				targetDrawingItem.EndPoint = startEndRect.TopRight;

				// With no stored text position, a zero-size rectangle at the area's bottom-right
				// corner is used instead, so both candidates below are that corner.
				if (isLocationRectInitialized)
				{
					locationRect = new Rect(startEndRect.BottomRight, new Size(0, 0));
				}

				var anchorPoint = startEndRect.BottomLeft + (startEndRect.TopRight - startEndRect.BottomLeft) / 2;
				// The location is whichever bottom corner of the text rectangle lies nearer the
				// area centre; on a tie the bottom-left corner wins.
				targetDrawingItem.Location = GetClosesPoint(anchorPoint, new[]
				{
					locationRect.BottomLeft,	
					locationRect.BottomRight,
				});
			}
		}

		/// <summary>
		/// Area left/top come from start and right/bottom from end, without reordering. The text
		/// rectangle is written as a zero-size rectangle at location, so for threads written here
		/// the corners SetCoordinates compares all coincide.
		/// </summary>
		private void UpdateCoordinates(EDP.ICommentThreadGraphical targetCommentThread, Point location, Point start, Point end)
		{
			targetCommentThread.SetAreaLeft(this.ToServiceCoords(start.X));
			targetCommentThread.SetAreaRight(this.ToServiceCoords(end.X));
			targetCommentThread.SetAreaTop(this.ToServiceCoords(start.Y));
			targetCommentThread.SetAreaBottom(this.ToServiceCoords(end.Y));

			targetCommentThread.SetTextLeft(this.ToServiceCoords(location.X));
			targetCommentThread.SetTextRight(this.ToServiceCoords(location.X));
			targetCommentThread.SetTextTop(this.ToServiceCoords(location.Y));
			targetCommentThread.SetTextBottom(this.ToServiceCoords(location.Y));
		}

		public void AddFreehandLine(string projectGuid, string threadGuid, List<Point> line)
		{
			var commentThread = (EDP.ICommentThreadGraphical)EDP.ICommentServiceHelper.GetCommentThread(this.CommentsService, projectGuid, threadGuid);
			// The polyline is created through the thread and set to the large line size. It is
			// filled with vertices converted to service integers and only then attached with
			// AddDrawingItem.
			var polyline = (EDP.IPolylineDrawingItem)commentThread.Internal_CreateDrawingItem((int)EDP.TDrawingItemType.ditPolyline);
			EDP.IDrawingItemHelper.SetLineSize(polyline, EDP.TDrawingLineSize.dlsLarge);
			foreach (var point in line)
			{
				var serviceIntPoint = new DXP.Point()
				{
					X = this.ToServiceCoords(point.X),
					Y = this.ToServiceCoords(point.Y)
				};
				polyline.AddVertex(serviceIntPoint);
			}
			commentThread.AddDrawingItem(polyline);
		}

		/// <summary>
		/// As an iterator, nothing runs until enumeration starts; the feature check then ends the
		/// sequence empty when comments are unavailable.
		/// </summary>
		public IEnumerable<EDP.ICommentThreadGraphical> GetCommentThreads(string projectId, DrawingDocument doc)
		{
			if (!this.CommentsFeatureAvailable(out _))
			{
				yield break;
			}

			var documentUniqueId = doc.GetDocumentId(false);
			// Threads are filtered by project, document id and the bare file name without its
			// directory.
			var documentName = Path.GetFileName(doc.FileName);
			var threadList = EDP.ICommentServiceHelper.GetDocumentCommentThreadsEx(this.CommentsService, projectId, documentUniqueId, documentName);
			var count = threadList.GetCount();
			for(var i = 0; i < count; i++)
			{
				// Each thread is cast to the graphical interface; a thread of another type would
				// throw InvalidCastException at this step.
				yield return (EDP.ICommentThreadGraphical)EDP.ICommentThreadListHelper.GetThread(threadList, i);
			}
		}

		public string? GetPageId(EDP.ICommentThread thread)
		{
			if (thread == null)
			{
				return null;
			}
			return thread.GetExtraProperty(ExtraPropertyPageId);
		}

		public bool TryGetLwTaskId(EDP.ICommentThread thread, out string taskId)
		{
			// A missing or empty property counts as absent; taskId still receives whatever the
			// service returned.
			taskId = thread.GetExtraProperty(ExtraPropertyLwTaskId);
			return !string.IsNullOrEmpty(taskId);
		}

		public bool TryGetLwTaskHrid(EDP.ICommentThread thread, out string taskHrid)
		{
			taskHrid = thread.GetExtraProperty(ExtraPropertyLwTaskHrid);
			return !string.IsNullOrEmpty(taskHrid);
		}

		public void CloseActivePopup()
		{
			// Skipping when not initialized keeps a popup close request from starting the server
			// module.
			if (this.Initialized)
			{
				CommentsService.CloseActiveCommentThreadPopup();
			}
		}

		/// <summary>
		/// Divides each integer by 100000; for example, (250000, -50000) becomes (2.5, -0.5).
		/// </summary>
		public Point FromServiceCoords(int serviceCoordinateX, int serviceCoordinateY)
		{
			return new Point(serviceCoordinateX / ServiceIntCoordinatesFactor, serviceCoordinateY / ServiceIntCoordinatesFactor);
		}

		/// <summary>
		/// Multiplies by 100000 and truncates toward zero, so 2.345678 becomes 234567. Inputs must
		/// stay within about ±21474.8 for the product to fit in an int.
		/// </summary>
		private int ToServiceCoords(double documentCoordinate)
		{
			return (int)(documentCoordinate * ServiceIntCoordinatesFactor);
		}

		/// <summary>
		/// Linear scan that keeps a point only when its distance is strictly smaller, so ties go to
		/// the earliest candidate. The NaN start value is never compared, because closestPoint is
		/// null on the first pass. An empty sequence throws ArgumentException.
		/// </summary>
		private Point GetClosesPoint(Point point, IEnumerable<Point> points)
		{
			Point? closestPoint = null;
			var minDistance = double.NaN;
			foreach (var consideredPoint in points)
			{
				var distance = point.Distance(consideredPoint);
				if (closestPoint == null || distance < minDistance)
				{
					closestPoint = consideredPoint;
					minDistance = distance;
				}
			}

			if (closestPoint == null)
				throw new ArgumentException("The sequence of points must not be empty.");

			return (Point)closestPoint;
		}

		private bool IsNotInitializedRect(Rect rect)
		{
			// Exact comparison with zero: a rectangle offset by any tiny amount counts as set.
			return rect.Left == 0 && rect.Top == 0 && rect.Right == 0 && rect.Bottom == 0;
		}

		//This is required on the Comment service side, as we're using the file name filter of the service API to retrieve the comments.
		private string? GetExtraPropertyDocumentTypeByFileName(string fileName)
		{
			if (string.IsNullOrEmpty(fileName))
			{
				return null;
			}

			// The final extension is matched case-insensitively. "Main.pcbdwf" maps to PCBDWF,
			// while "Main.txt" or a name with no extension gives null.
			var extension = Path.GetExtension(fileName);
			if (string.IsNullOrEmpty(extension))
			{
				return null;
			}

			if (extension.Equals(FileExtensionPcbDrawing, StringComparison.OrdinalIgnoreCase))
			{
				return ExtraPropertyDocumentTypePcbDrawing;
			}
			else if (extension.Equals(FileExtensionHarnessDrawing, StringComparison.OrdinalIgnoreCase))
			{
				return ExtraPropertyDocumentTypeHarnessDrawing;
			}
			else if (extension.Equals(FileExtensionMultiBoardDrawing, StringComparison.OrdinalIgnoreCase))
			{
				return ExtraPropertyDocumentTypeMultiBoardDrawing;
			}

			return null;
		}
	}
}
