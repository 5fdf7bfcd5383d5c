/*
 * Builds the top-level IPC-2581 document from a root board and every board reachable through its
 * board repeaters. AddRootBoard collects the boards once, then adds each board's references to
 * Content, its BOM data and its ECAD data. One ParseArguments object and one processedBoardLayers
 * dictionary are shared across all boards, so a layer name is registered only once. The Content,
 * BOM list and ECAD sections are created on first use.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions
{
	static public class IPC2581DataExtensions
	{
		public static void AddRootBoard(this IPC2581Data data, Board rootBoard, bool isWiseSupport)
		{
			Board[] boards = GetAllBoards(rootBoard).ToArray();

            Dictionary<string, BoardLayer> processedBoardLayers = new Dictionary<string, BoardLayer>();
			ParseArguments args = new ParseArguments(data, isWiseSupport);
			foreach (Board b in boards)
			{
				data.AddBoard(b, args,processedBoardLayers);
			}
		}

	    /// <summary>
	    /// Breadth-first walk over BoardRepeaters, keyed by the raw board ID and including the
	    /// root. A board repeated several times or reached by more than one path is queued once,
	    /// and null repeated boards are skipped.
	    /// </summary>
	    private static IEnumerable<Board> GetAllBoards(Board rootBoard)
	    {
            Dictionary<int, Board> processed = new Dictionary<int, Board>();

            Queue<Board> queue = new Queue<Board>();
	        queue.Enqueue(rootBoard);
	        processed.Add(rootBoard.RawBoard.GetState_BoardID(), rootBoard);

	        while (queue.Count > 0)
	        {
                Board currentBoard = queue.Dequeue();
	            IEnumerable<Board> childBoards = currentBoard.BoardRepeaters.Select(i => i.RepeatedBoard);
                foreach (var board in childBoards.Where(i => i != null && !processed.ContainsKey(i.RawBoard.GetState_BoardID())))
                {
                    queue.Enqueue(board);
                    processed.Add(board.RawBoard.GetState_BoardID(), board);
                }
	        }
	        return processed.Values;
	    }

	    /// <summary>
	    /// Content is handled first, so the dictionary standard exists before ECAD receives it.
	    /// CommitEntries then runs once per board, after that board's ECAD data has been added.
	    /// </summary>
	    private static void AddBoard(this IPC2581Data data, Board board, ParseArguments args, Dictionary<string, BoardLayer> processedBoardLayers)
		{
			var content = data.SafeGetContent();
			content.AddPCB(board);

			BomType bom = data.SafeGetBom();
			bom.AddPCB(args, board);

			EcadType ecad = data.SafeGetEcad();
			ecad.AddPCB(content.SafeGetDictionaryStandardType(), board, args.IsWiseSupport, processedBoardLayers);

		    data.SafeGetContent().SafeGetDictionaryStandardType().CommitEntries();
		}

		private static ContentType SafeGetContent(this IPC2581Data data)
		{
			ContentType content = data.Content;
			if (content == null)
			{
				content = new ContentType
				          	{
				          		FunctionModes = new List<FunctionModeType>
				          		                	{
				          		                		new FunctionModeType {Mode = modeType.FULL, Level = "1"}
				          		                	}
				          	};
				data.Content = content;
			}
			return content;
		}

		/// <summary>
		/// A new list holds one BOM with placeholder header text and empty step-reference and item
		/// lists.
		/// </summary>
		private static List<BomType> SafeGetBoms(this IPC2581Data data)
		{
			List<BomType> boms = data.Boms;
			if (boms == null)
			{
				boms = new List<BomType>
				       	{
				       		new BomType
				       			{
				       				Name = "BOM",
				       				BomHeader = new BomHeaderType
				       				            	{
				       				            		assembly = "Assembly",
				       				            		revision = "Revision",
				       				            		StepRef = new List<StepRefType>()
				       				            	},
				       				BomItem = new List<BomItemType>()
				       			}
				       	};
				data.Boms = boms;
			}
			return boms;
		}

		/// <summary>
		/// Returns the last BOM in the list; with the default list that is the single BOM created
		/// above, shared by every board.
		/// </summary>
		private static BomType SafeGetBom(this IPC2581Data data)
		{
			return data.SafeGetBoms().Last();
		}

		private static EcadType SafeGetEcad(this IPC2581Data data)
		{
			EcadType ecad = data.Ecad;
			if (ecad == null)
			{
				ecad = new EcadType
				       	{
				       		Name = "output PCB cad-data"
				       	};
				data.Ecad = ecad;
			}
			return ecad;
		}
	}
}
