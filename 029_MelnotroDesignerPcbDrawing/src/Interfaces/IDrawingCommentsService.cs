/*
 * Service contract for comment threads on drawings. It reports whether commenting is available,
 * creates threads and updates them on the server, shows and closes popups, and adds freehand
 * lines. It also maps coordinates between the service and the drawing, and reads page and task ids
 * from threads.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces
{
    public interface IDrawingCommentsService
    {
        /// <summary>
        /// The bool gives availability, and the out string carries feature state text alongside it.
        /// </summary>
        bool CommentsFeatureAvailable(out string featureState);

        bool CommentingAvailable(DXP.IDXPProject project);

        void ShowCommentPopup(string projectGuid, string threadGuid, int x, int y);

        /// <summary>
        /// Takes location, start and end points, page, project and document ids and a screen
        /// handle, and returns a string.
        /// </summary>
        string CreateCommentsThread(string fileName, EDP.TCommentThreadKind kind, Point location, Point start, Point end, string pageId, string projectId, string docId, System.IntPtr screen);

        void UpdateThreadOnServer(EDP.ICommentThread commentThread);

        void UpdateThreadOnServer(string projectGuid, string threadGuid);

        void AddFreehandLine(string projectGuid, string threadGuid, List<Point> completedLine);

        void SetCoordinates(CommentsThreadItem drawingItem, EDP.ICommentThreadGraphical commentThread);
        
        void SetCoordinatesBack(CommentsThreadItem drawingItem);

        IEnumerable<EDP.ICommentThreadGraphical> GetCommentThreads(string projectId, DrawingDocument doc);

        string GetPageId(EDP.ICommentThread thread);

        /// <summary>
        /// TryGetLwTaskId and TryGetLwTaskHrid follow the Try pattern: a bool result plus an out
        /// string.
        /// </summary>
        bool TryGetLwTaskId(EDP.ICommentThread thread, out string taskId);
        
        bool TryGetLwTaskHrid(EDP.ICommentThread thread, out string taskHrid);

        void CloseActivePopup();

        bool Initialized { get; }

        /// <summary>
        /// Maps integer service coordinates to a WPF Point.
        /// </summary>
        Point FromServiceCoords(int serviceCoordinateX, int serviceCoordinateY);
    }
}
