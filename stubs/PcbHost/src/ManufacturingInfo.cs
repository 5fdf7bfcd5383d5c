// Plain stand-in for the PCB design host (PcbHost): the board's manufacturing info, worked out from the board file:
// the board's size (its outline's extent) and its design specs: for each drill pair with plated holes, the range of
// their aspect ratios (the thickness of the stack between the pair's layers over the hole size), as an entity of the
// manufacturing library's aspect-ratio type. The host hands it out through an asynchronous task.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PCB;

namespace PcbHost
{
    public sealed partial class Board
    {
        public object Internal_GetManufacturingInfoAsync() => new ManufacturingInfoTask(this);

        /// <summary>Thickness of a stack layer: copper for signal and plane layers, the height of dielectrics and masks.</summary>
        public int Thickness(BoardLayer layer) =>
            layer.Kind == "signal" || layer.Kind == "plane" ? layer.Get<int>("CopperThickness") : layer.Get<int>("DielectricHeight");
    }

    /// <summary>Works the info out when run and reports it, or the error, to the callback it was given.</summary>
    public sealed class ManufacturingInfoTask : HostObject
    {
        private readonly Board board;
        private object onComplete;

        public ManufacturingInfoTask(Board board) { this.board = board; }

        protected override Type[] Interfaces => new[] { typeof(IPCB_AsyncTask) };

        public void SetOnComplete(object callback) { onComplete = callback; }

        public void Run()
        {
            var callback = (IPCB_AsyncCompleteCallback)onComplete;
            ManufacturingInfo info;
            try
            {
                info = new ManufacturingInfo(board);
            }
            catch (Exception ex)
            {
                callback.AsyncError(ex.Message, ex.StackTrace);
                return;
            }
            callback.AsyncComplete(info.Proxy);
        }
    }

    public sealed class ManufacturingInfo : HostObject
    {
        /// <summary>The manufacturing library's design spec of a hole aspect ratio range (as 014 declares it).</summary>
        public static readonly Guid AspectRatioSpecTypeId = new Guid("3c6b012f-4201-4858-b714-3090d8a9a0d7");

        private readonly Board board;
        private readonly XLibList specs = new XLibList();

        public ManufacturingInfo(Board board)
        {
            this.board = board;
            List<BoardLayer> stack = board.Layers.Where(l => l.InStack && l.Kind != "mask").ToList();
            foreach (DrillLayerPair pair in board.DrillPairs)
            {
                int from = stack.IndexOf(pair.Start), to = stack.IndexOf(pair.Stop);
                int thickness = stack.Skip(Math.Min(from, to)).Take(Math.Abs(to - from) + 1).Sum(board.Thickness);
                var ratios = board.AllPrimitives().Where(p => p.Get<int>("HoleSize") > 0 &&
                        (p.Kind == TObjectId.ePadObject ? p.Get<bool>("Plated") && pair.Spans(TV6_Layer.eV6_TopLayer, TV6_Layer.eV6_BottomLayer)
                            : p.Kind == TObjectId.eViaObject && pair.Spans(p.Get<TV6_Layer>("StartLayer"), p.Get<TV6_Layer>("StopLayer"))))
                    .Select(p => thickness / (double)p.Get<int>("HoleSize")).ToList();
                if (ratios.Count == 0) continue;
                var spec = new XLibEntity(AspectRatioSpecTypeId, "Aspect ratio " + pair.Get<string>("Description"));
                spec.Properties.Set("Min", XLibValue.Text(Ratio(ratios.Min())));
                spec.Properties.Set("Max", XLibValue.Text(Ratio(ratios.Max())));
                specs.Items.Add(spec);
            }
        }

        protected override Type[] Interfaces => new[] { typeof(IPCB_ManufacturingInfo) };

        public object Internal_GetBoardInfo() => new BoardInfo(board);
        public object Internal_GetDesignSpecs() => specs;

        private static string Ratio(double value) => value.ToString("0.##", CultureInfo.InvariantCulture) + ":1";
    }

    public sealed class BoardInfo : HostObject
    {
        private readonly Board board;

        public BoardInfo(Board board) { this.board = board; }

        protected override Type[] Interfaces => new[] { typeof(IPCB_ManufacturingInfo_Board) };

        /// <summary>The board file describes single boards only.</summary>
        public bool GetIsRigidFlexBoard() => false;
        public int GetWidth() => board.Outline.Points.Max(p => p.X) - board.Outline.Points.Min(p => p.X);
        public int GetHeight() => board.Outline.Points.Max(p => p.Y) - board.Outline.Points.Min(p => p.Y);
    }
}
