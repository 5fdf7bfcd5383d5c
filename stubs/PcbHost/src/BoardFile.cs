// Plain stand-in for the PCB design host (PcbHost): reads the current board from a small text file.
//
// One record a line; '#' starts a comment. A record is a keyword, sometimes a name, then Key=Value
// pairs whose keys are the host's own state names (XLocation answers GetState_XLocation). Lengths and
// points are in mils; enum values by name (eV6_TopLayer, eRectangular); "quoted text" may hold spaces.
// Lines indented under a component are that component's objects.
//
//   board FileName=demo.PcbDoc                      the board's file (relative to this file)
//   outline 0,0 3000,0 3000,2000 0,2000             outline corners
//   signal|plane|dielectric|mask|layer "Name" Layer=eV6_TopLayer [V7ID=n] ...   layers, stack order
//   drillpair eV6_TopLayer eV6_BottomLayer          a drill layer pair
//   net GND                                         a net (nets named by net=... are made on first use)
//   comment User="Bob Stone" X=900 Y=600 Text="..." a comment thread on the board in the workspace server's
//                                                   project (board ManagedProjectGUID=..., DocumentUniqueID=...)
//   component|pad|via|track|arc|text|fill|region Key=Value ... [net=GND] [points=x,y;...] [hole=x,y;...]
//                                                   [strokes=x1,y1,x2,y2;...]
//   harness|connector|pin|point|bundle|wire|cable ...  a harness project and its objects (src/Harness.cs)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using PCB;

namespace PcbHost
{
    public static class BoardFile
    {
        /// <summary>Internal units per mil.</summary>
        public const int Mil = 10000;

        private static readonly HashSet<string> lengths = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "XOrigin", "YOrigin", "XLocation", "YLocation", "X1", "Y1", "X2", "Y2", "Width", "Size", "HoleSize", "HoleWidth",
            "TopXSize", "TopYSize", "MidXSize", "MidYSize", "BotXSize", "BotYSize", "XPadOffset", "YPadOffset",
            "CenterX", "CenterY", "Radius", "LineWidth", "X1Location", "Y1Location", "X2Location", "Y2Location", "Height",
            "CopperThickness", "DielectricHeight", "SolderMaskExpansion", "PasteMaskExpansion", "ReliefAirGap",
            "ReliefConductorWidth", "PowerPlaneReliefExpansion", "PowerPlaneClearance", "HolePositiveTolerance", "HoleNegativeTolerance",
        };

        private static readonly Dictionary<string, TObjectId> kinds = new Dictionary<string, TObjectId>
        {
            { "component", TObjectId.eComponentObject }, { "pad", TObjectId.ePadObject }, { "via", TObjectId.eViaObject },
            { "track", TObjectId.eTrackObject }, { "arc", TObjectId.eArcObject }, { "text", TObjectId.eTextObject },
            { "fill", TObjectId.eFillObject }, { "region", TObjectId.eRegionObject },
        };

        public static Board Read(string path)
        {
            var board = new Board();
            Primitive component = null;
            int number = 0;
            foreach (string raw in File.ReadAllLines(path))
            {
                number++;
                string line = raw.Split('#')[0];
                if (line.Trim().Length == 0) continue;
                bool indented = char.IsWhiteSpace(line[0]);
                List<string> words = Words(line);
                string keyword = words[0];
                try
                {
                    if (kinds.TryGetValue(keyword, out TObjectId kind))
                    {
                        var primitive = new Primitive(board, kind);
                        Fill(board, primitive, words.Skip(1));
                        if (indented && component != null)
                        {
                            primitive.Component = component;
                            component.Children.Add(primitive);
                        }
                        else
                            board.Primitives.Add(primitive);
                        if (kind == TObjectId.eComponentObject) component = primitive;
                        continue;
                    }
                    switch (keyword)
                    {
                        case "board":
                            Fill(board, board, words.Skip(1));
                            board.Set("FileName", Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), board.Get<string>("FileName"))));
                            break;
                        case "outline":
                            board.Outline.Points.AddRange(words.Skip(1).Select(Point));
                            break;
                        case "signal":
                        case "plane":
                        case "dielectric":
                        case "mask":
                        case "layer":
                            var pairs = Pairs(words.Skip(2));
                            var v6 = (TV6_Layer)Value("Layer", pairs["Layer"]);
                            // A dielectric's V7 ID, unless given: bit 24, kind 4 (dielectric) in bits 16-23, its number in the stack.
                            uint v7 = pairs.TryGetValue("V7ID", out string id) ? Convert.ToUInt32((int)Value("V7ID", id))
                                : keyword == "dielectric" ? 0x01040000u | (uint)board.Layers.Count(l => l.Kind == keyword) : (uint)v6;
                            var layer = new BoardLayer(keyword, v6, v7);
                            layer.Set("LayerName", words[1]);
                            Fill(board, layer, words.Skip(2));
                            board.Layers.Add(layer);
                            break;
                        case "drillpair":
                            board.DrillPairs.Add(new DrillLayerPair(
                                board.Layer((TV6_Layer)Value("", words[1])), board.Layer((TV6_Layer)Value("", words[2]))));
                            break;
                        case "net":
                            NetNamed(board, words[1]);
                            break;
                        case "comment":
                            board.CommentThreads.Add(Pairs(words.Skip(1)));
                            break;
                        default:
                            if (!HarnessProject.Read(board, path, words))
                                throw new FormatException("unknown record " + keyword);
                            break;
                    }
                }
                catch (Exception ex) when (!(ex is FormatException && ex.Message.StartsWith(path)))
                {
                    throw new FormatException(path + ":" + number + ": " + ex.Message, ex);
                }
            }
            return board;
        }

        private static void Fill(Board board, StateObject target, IEnumerable<string> words)
        {
            var primitive = target as Primitive;
            foreach (var pair in Pairs(words))
            {
                switch (pair.Key)
                {
                    case "net":
                        primitive.Net = NetNamed(board, pair.Value);
                        break;
                    case "points":
                        primitive.Points.AddRange(pair.Value.Split(';').Select(Point));
                        break;
                    case "hole":
                        primitive.Holes.Add(pair.Value.Split(';').Select(Point).ToList());
                        break;
                    case "strokes":
                        foreach (string stroke in pair.Value.Split(';'))
                        {
                            int[] v = stroke.Split(',').Select(n => Length(n)).ToArray();
                            primitive.Strokes.Add(new SStrokeRecord { X1 = v[0], Y1 = v[1], X2 = v[2], Y2 = v[3] });
                        }
                        break;
                    case "V7ID":
                        break;
                    default:
                        target.Set(pair.Key, Value(pair.Key, pair.Value));
                        break;
                }
            }
            // A pad given by its top row only has the same size and shape on every layer.
            if (primitive?.Kind == TObjectId.ePadObject)
                foreach (string row in new[] { "Mid", "Bot" })
                    foreach (string key in new[] { "XSize", "YSize", "Shape" })
                        if (!words.Any(w => w.StartsWith(row + key + "=")))
                            primitive.Set(row + key, primitive.State["Top" + key]);
        }

        private static Net NetNamed(Board board, string name)
        {
            Net net = board.Nets.FirstOrDefault(n => n.Name == name);
            if (net == null) board.Nets.Add(net = new Net(name) { Board = board });
            return net;
        }

        private static object Value(string key, string text)
        {
            if (lengths.Contains(key)) return Length(text);
            if (text == "true" || text == "false") return text == "true";
            if (text.StartsWith("0x")) return uint.Parse(text.Substring(2), NumberStyles.HexNumber);
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) return i;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return d;
            return Values.EnumByName(text) ?? text;
        }

        private static int Length(string mils) => (int)Math.Round(double.Parse(mils, CultureInfo.InvariantCulture) * Mil);

        private static (int X, int Y) Point(string text)
        {
            string[] xy = text.Split(',');
            return (Length(xy[0]), Length(xy[1]));
        }

        private static Dictionary<string, string> Pairs(IEnumerable<string> words) =>
            words.Select(w => w.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "");

        /// <summary>Splits on blanks; "quoted text" stays one word (quotes dropped), also after Key=.</summary>
        private static List<string> Words(string line) =>
            Regex.Matches(line, "(?:[^\\s\"]+|\"[^\"]*\")+").Cast<Match>().Select(m => m.Value.Replace("\"", "")).ToList();
    }
}
