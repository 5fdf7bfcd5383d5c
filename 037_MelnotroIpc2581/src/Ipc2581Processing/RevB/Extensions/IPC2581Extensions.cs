using Melnotro.Ipc2581.Ipc2581Processing.RevB;
using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    public static class IPC2581Extensions 
    {
        /// <summary>
        /// Builds the whole file: logistic header first, because content creation takes its first
        /// role id.
        /// </summary>
        public static IPC2581Type Create(Board rootBoard, bool isWiseSupport)
        {
            IPC2581Type file = new IPC2581Type { Revision = "B" };
            file.LogisticHeader = LogisticHeaderExtensions.Create();

            ParseRootBoard(file, rootBoard, isWiseSupport);

            return file;
        }

        private static void ParseRootBoard(this IPC2581Type data, Board rootBoard, bool isWiseSupport)
        {
            // Collecting all boards before any is parsed keeps one ParseArguments, and so one set
            // of caches, across every board.
            Board[] boards = GetAllBoards(rootBoard).ToArray();

            // Make sure AddBoard is called after all boards were created.
            ParseArguments args = new ParseArguments(data, isWiseSupport);
            foreach (Board board in boards)
            {
                data.AddBoard(board, args);
            }
        }

        /// <returns>Returns all boards including "sub-boards" in hierarchy.</returns>
        private static IEnumerable<Board> GetAllBoards(Board rootBoard)
        {
            #region Collect all boards that exist in the design - iterate all boards in hierarchy.

            // Used to track which boards were already processed - a board can be referenced multiple times.
            Dictionary<int, Board> processed = new Dictionary<int, Board>();

            // Used to iterate through all board repeaters - starting from the root board.
            Queue<Board> queue = new Queue<Board>();
            queue.Enqueue(rootBoard);
            // The root is marked before the loop so a repeater pointing back at it is not queued
            // again.
            processed.Add(rootBoard.RawBoard.GetState_BoardID(), rootBoard);

            while (queue.Count > 0)
            {
                Board board = queue.Dequeue();

                // Enumerate all repeaters (if exist) and parse them.
                var boardRepeats = from i in board.BoardRepeaters select i.RepeatedBoard;
                // Current board may not contain any repeaters.
                foreach (Board neighbourgBoard in boardRepeats
                                                    .Where(i=>i != null && !processed.ContainsKey(i.RawBoard.GetState_BoardID())))
                {
                    queue.Enqueue(neighbourgBoard);
                    processed.Add(neighbourgBoard.RawBoard.GetState_BoardID(), neighbourgBoard);
                }
            }

            // Finally, collect all boards that exist in the design and create IPC2581 data for it.
            return processed.Values;

            #endregion
        }

        #region Private AddXXX methods.
        /// <summary>
        /// Content is filled before BOM and ECAD so attributes exist in the cache when features are
        /// created.
        /// </summary>
        private static void AddBoard(this IPC2581Type data, Board board, ParseArguments args)
        {
            // Make sure before features are created that all attributes exist in cache.
            ContentExtensions.AddPCB(data.SafeGetContent(), board);

            data.AddPcbToBom(args, board);

            EcadExtensions.AddBoard(data.SafeGetEcad(), args, board);
        }

        /// <summary>
        /// Every board goes into the same BOM named "BOM", found by name or created on first use.
        /// </summary>
        private static void AddPcbToBom(this IPC2581Type data, ParseArguments args, Board board)
        {
            // Create one single BOM.
            BomType bom = data.SafeGetBom("BOM");
            bom.AddPCB(args, board);
        }

        #endregion

        #region Private SafeGetXXX methods.

        /// <summary>
        /// Returns Content - which by default contains one role - primary.
        /// </summary>
        private static ContentType SafeGetContent(this IPC2581Type data)
        {
            ContentType content = data.Content;
            if (content == null)
            {
                content = ContentExtensions.Create(data.LogisticHeader.Roles.First().Id);
                data.Content = content;
            }
            return content;
        }

        private static List<BomType> SafeGetBoms(this IPC2581Type data)
        {
            List<BomType> boms = data.Boms;
            if (boms == null)
            {
                boms = new List<BomType>();
                data.Boms = boms;
            }
            return boms;
        }

        /// <summary>
        /// Returns the BOM with the given name, adding a default one when none exists, so names
        /// stay unique.
        /// </summary>
        private static BomType SafeGetBom(this IPC2581Type data, string bomName)
        {
            List<BomType> boms = data.SafeGetBoms();
            BomType bom = boms.FirstOrDefault(i => i.Name == bomName);

            if(bom == null)
            {
                bom = BomExtensions.CreateDefault(bomName);
                boms.Add(bom);
            }

            return bom;
        }

        private static EcadType SafeGetEcad(this IPC2581Type data)
        {
            EcadType ecad = data.Ecad;
            if (ecad == null)
            {
                ecad = EcadExtensions.Create();
                data.Ecad = ecad;
            }
            return ecad;
        }

        #endregion

    }
}
