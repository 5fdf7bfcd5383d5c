/*
 * Collects PCB board objects through the board's iterator, and creates a companion PCB document
 * for a drawing. Each GetPcbObjects overload creates an iterator and filters it by object set. It
 * then filters by either all layers or a given layer set, and walks the iterator from
 * FirstPCBObject through NextPCBObject. The finally block destroys the iterator even when a
 * predicate or conversion throws. GetBoardComponents is the component-only shortcut over the first
 * overload. CreateAdditionalPcbDocument does not use a board: it works only through the file
 * system and the workspace command router.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using DXP;
using EDP;
using PCB;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    public static class PCBBoardExtensions
    {
        public static List<T> GetPcbObjects<T>(this IPCB_Board board, TObjectSet filterSet, Func<T, bool> predicate = null)
            where T : class
        {
            var objList = new List<T>();
            var boardIterator = board.BoardIterator_Create();
            try
            {
                boardIterator.AddFilter_ObjectSet(filterSet);
                // The object set is added a second time as a TransportSet built from its mask over
                // filterSet.Count members.
                boardIterator.AddFilter_ObjectSet(new TransportSet(SetHelper<TObjectId>.GetSetMask(filterSet, filterSet.Count)));
                boardIterator.AddFilter_AllLayers();


                // Because of the as cast, the loop also ends at the first returned object that is
                // not a T, so objects after it are not collected.
                T obj = boardIterator.FirstPCBObject() as T;
                while (obj != null)
                {
                    // A null predicate keeps every object; otherwise only accepted objects are
                    // added, in iterator order.
                    if (predicate == null || predicate(obj))
                    {
                        objList.Add(obj);
                    }

                    obj = boardIterator.NextPCBObject() as T;
                }
            }
            finally
            {
                board.BoardIterator_Destroy(ref boardIterator);
            }

            return objList;
        }

        public static List<T> GetPcbObjects<T>(this IPCB_Board board, TObjectSet filterSet, IPCB_LayerSet layerSet, Func<T, bool> predicate = null)
            where T : class
        {
            var objList = new List<T>();
            var boardIterator = board.BoardIterator_Create();
            try
            {
                boardIterator.AddFilter_ObjectSet(filterSet);
                boardIterator.AddFilter_ObjectSet(new TransportSet(SetHelper<TObjectId>.GetSetMask(filterSet, filterSet.Count)));
                // Unlike the first overload, only objects on layers in layerSet pass; the rest of
                // the walk is the same.
                boardIterator.AddFilter_IPCB_LayerSet(layerSet);

                T obj = boardIterator.FirstPCBObject() as T;
                while (obj != null)
                {
                    if (predicate == null || predicate(obj))
                    {
                        objList.Add(obj);
                    }

                    obj = boardIterator.NextPCBObject() as T;
                }
            }
            finally
            {
                board.BoardIterator_Destroy(ref boardIterator);
            }

            return objList;
        }

        public static List<T2> GetPcbObjects<T1, T2>(this IPCB_Board board, TObjectSet filterSet, Func<T1, bool> predicate, Func<T1, T2> convert) 
            where T1 : class 
            where T2 : class
        {
            var objList = new List<T2>();
            var boardIterator = board.BoardIterator_Create();
            try
            {
                boardIterator.AddFilter_ObjectSet(filterSet);
                boardIterator.AddFilter_ObjectSet(new TransportSet(SetHelper<TObjectId>.GetSetMask(filterSet, filterSet.Count)));
                boardIterator.AddFilter_AllLayers();

                T1 obj = boardIterator.FirstPCBObject() as T1;
                while (obj != null)
                {
                    // Here predicate is applied to every object, and convert runs only on accepted
                    // ones, so the list holds converted values in iterator order.
                    if (predicate(obj))
                    {
                        objList.Add(convert(obj));
                    }

                    obj = boardIterator.NextPCBObject() as T1;
                }
            }
            finally
            {
                board.BoardIterator_Destroy(ref boardIterator);
            }

            return objList;
        }

        public static List<IPCB_Component> GetBoardComponents(this IPCB_Board board)
        {
            return board.GetPcbObjects<IPCB_Component>(new TObjectSet(TObjectId.eComponentObject));
        }

        public static string CreateAdditionalPcbDocument(this DrawingDocument document, bool useExisting = false)
        {
            // Every failure path returns string.Empty rather than null or an exception.
            if (document == null || string.IsNullOrEmpty(document.FileName) || string.IsNullOrEmpty(document.RevisionGUID))
            {
                return string.Empty;
            }

            var prjFolder = System.IO.Path.GetDirectoryName(document.FileName);
            var revisionInfoFilePath = System.IO.Path.Combine(prjFolder, "Revision.Info");

            // The companion document is created only when a Revision.Info file sits in the same
            // folder as the drawing file.
            if (!System.IO.File.Exists(revisionInfoFilePath))
            {
                return string.Empty;
            }

            // The target is keyed by revision: drawing Board.X with RevisionGUID G gives
            // <temp>/PcbDocAdditional/G/Board.PcbDoc, so each revision gets its own folder.
            var expectFilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "PcbDocAdditional", document.RevisionGUID, System.IO.Path.GetFileNameWithoutExtension(document.FileName) + ".PcbDoc");

            // An existing file is returned as is when useExisting is true; otherwise it is
            // deleted, so the create command below starts from a free path.
            if (System.IO.File.Exists(expectFilePath))
            {
                if(useExisting)
                    return expectFilePath;
                System.IO.File.Delete(expectFilePath);
            }


            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(expectFilePath));


            var parameters = string.Format("|DocumentKind={0}|BinaryFilesKind={1}|{2}", "PCB", "PCB Binary Files", "FileName=" + expectFilePath);
            // The workspace command receives the document kind, binary file kind and target file
            // name as one pipe-delimited parameter string.
            DXP.Utils.MessageRouterSendCommandToModule("WorkspaceManager:CreateNewDocument", ref parameters, null);

            // Success is judged only by whether the file now exists at the expected path.
            if (!System.IO.File.Exists(expectFilePath))
            {
                return string.Empty;
            }

            return expectFilePath;
        }
    }
}
