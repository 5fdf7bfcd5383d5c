// Plain stand-in for the PCB design host (PcbHost): the harness project a board file may hold (its two
// documents, the wiring diagram and the layout drawing, are documents of the board's project, which the
// client opens as server documents of their kinds), and the host's schematic server ("SCH") that gives
// those documents with their harness objects.
//
// Records (lengths and points in mils, the sheet's origin at its bottom left; a bundle's Length in the
// project's length unit):
//   harness WiringDiagram=Harness.WirDoc LayoutDrawing=Harness.LdrDoc SheetSizeX=2000 SheetSizeY=1200
//           LengthUnit=eMillimeter [Name=Value ...]           the documents (relative to the file); other
//                                                             pairs are the layout drawing's parameters
//   connector J1 X= Y= Width= Height= [DesignItemId=] [Name=Value ...]   a connector: its body's top left
//                                                             corner and size on the wiring diagram
//     pin 1 X= Y= [Crimp=|Seal=|Plug=|Other=<design item id>] [StripLength= PullOffLength=]
//                                                             its pins (indented) on the wiring diagram, the
//                                                             parts in their cavities and those parts' parameters
//   point CP1 X= Y= [Connectors=J1,...]                       a connection point of the layout drawing and
//                                                             the connectors placed at it
//   bundle B1 From=CP1 To=CP2 Length=                         a bundle between two connection points
//   wire W1 From=J1.1 To=J2.1 [Color=0xBBGGRR] [ColorName=] [Bundles=B1,...] [IncludeCut=false] [Name=Value ...]
//                                                             a wire between two pins, the bundles it runs
//                                                             through (its length theirs) and its parameters
//   cable C1 X= Y= Width= Height= Wires=W1,...                a cable of wires, drawn as a box on the diagram
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SCH;

namespace PcbHost
{
    public sealed partial class Board
    {
        /// <summary>The harness project the board file holds, or null.</summary>
        public HarnessProject Harness { get; set; }
    }

    public sealed partial class Client
    {
        /// <summary>The host opens a document of the board's project (hidden, as asked): its server document.</summary>
        public object Internal_OpenDocumentShowOrHide(string kind, string path, bool showInTree)
        {
            var project = Workspace.Internal_DM_FocusedProject() as Project;
            bool known = project != null && Enumerable.Range(0, project.DM_LogicalDocumentCount())
                .Select(i => (Document)project.Internal_DM_LogicalDocuments(i))
                .Any(d => d.DM_DocumentKind() == kind && string.Equals(d.DM_FullPath(), Path.GetFullPath(path), StringComparison.OrdinalIgnoreCase));
            return known ? new ServerDocument(Path.GetFullPath(path), kind) : null;
        }
    }

    public sealed class ServerDocument : HostObject
    {
        private readonly string path;
        private readonly string kind;

        public ServerDocument(string path, string kind)
        {
            this.path = path;
            this.kind = kind;
        }

        protected override Type[] Interfaces => new[] { typeof(DXP.IServerDocument) };

        public string GetFileName() => path;
        public string GetKind() => kind;
    }

    /// <summary>A harness record: its keyword, name, values, and (for a connector) its pins.</summary>
    public sealed class HarnessRecord
    {
        public string Kind { get; set; }
        public string Name { get; set; }
        public Dictionary<string, string> Values { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public List<HarnessRecord> Pins { get; } = new List<HarnessRecord>();

        public int Length(string key) => (int)Math.Round(double.Parse(Values[key], System.Globalization.CultureInfo.InvariantCulture) * BoardFile.Mil);

        public string[] List(string key) => Values.TryGetValue(key, out string text) ? text.Split(',') : new string[0];
    }

    public sealed class HarnessProject
    {
        private static readonly string[] recordKinds = { "connector", "pin", "point", "bundle", "wire", "cable" };

        public HarnessRecord Header { get; set; }
        public List<HarnessRecord> Records { get; } = new List<HarnessRecord>();
        public string WiringDiagramPath { get; set; }
        public string LayoutDrawingPath { get; set; }

        public IEnumerable<HarnessRecord> OfKind(string kind) => Records.Where(r => r.Kind == kind);

        public HarnessRecord Named(string kind, string name) => OfKind(kind).FirstOrDefault(r => r.Name == name);

        /// <summary>A harness record of the board file (BoardFile.Read hands on the records it does not know).</summary>
        public static bool Read(Board board, string file, List<string> words)
        {
            string keyword = words[0];
            if (keyword != "harness" && !recordKinds.Contains(keyword))
                return false;
            var record = new HarnessRecord { Kind = keyword, Name = keyword == "harness" ? null : words[1] };
            foreach (string[] pair in words.Skip(keyword == "harness" ? 1 : 2).Select(w => w.Split(new[] { '=' }, 2)))
                record.Values[pair[0]] = pair.Length > 1 ? pair[1] : "";

            if (keyword == "harness")
            {
                string folder = Path.GetDirectoryName(Path.GetFullPath(file));
                board.Harness = new HarnessProject
                {
                    Header = record,
                    WiringDiagramPath = Path.GetFullPath(Path.Combine(folder, record.Values["WiringDiagram"])),
                    LayoutDrawingPath = Path.GetFullPath(Path.Combine(folder, record.Values["LayoutDrawing"]))
                };
            }
            else if (board.Harness == null)
                throw new FormatException("a harness record comes before the harness record");
            else if (keyword == "pin")
                (board.Harness.OfKind("connector").LastOrDefault() ?? throw new FormatException("a pin outside a connector")).Pins.Add(record);
            else
                board.Harness.Records.Add(record);
            return true;
        }

        /// <summary>The project's documents: the wiring diagram and the layout drawing.</summary>
        public IEnumerable<(string Path, string Kind)> Documents()
        {
            yield return (WiringDiagramPath, "HarnessWiringDiagram");
            yield return (LayoutDrawingPath, "HarnessLayoutDrawing");
        }
    }

    /// <summary>The host's schematic server: it gives the harness project's documents by path.</summary>
    public sealed class SchServer : HostObject
    {
        private readonly List<HarnessDocument> documents;

        public SchServer(HarnessProject project)
        {
            documents = new List<HarnessDocument> { HarnessDocument.WiringDiagram(project), HarnessDocument.LayoutDrawing(project) };
        }

        protected override Type[] Interfaces => new[] { typeof(DXP.IServerModule), typeof(ISch_ServerInterface) };

        public string GetModuleName() => "SCH";

        public object Internal_GetSchDocumentByPath(string path) =>
            documents.FirstOrDefault(d => string.Equals(d.Path, Path.GetFullPath(path), StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// A harness object of a document: its kind (ObjectId), unique id, identifier and the kind's other
    /// states (GetState_X), the host interfaces of its kind, and the objects it holds (pins, parameters).
    /// </summary>
    public class SchObject : StateObject
    {
        private readonly Type[] interfaces;

        public SchObject(TObjectId kind, string uniqueId, string identifier, params Type[] interfaces)
        {
            this.interfaces = interfaces.Concat(new[] { typeof(ISch_BasicContainer) }).ToArray();
            Set("ObjectId", (int)kind);
            Set("UniqueId", uniqueId);
            Set("IdentifierString", identifier);
        }

        protected override Type[] Interfaces => interfaces;

        public TObjectId Kind => (TObjectId)Get<int>("ObjectId");
        public string UniqueId => Get<string>("UniqueId");
        public List<SchObject> Children { get; } = new List<SchObject>();

        /// <summary>The cavity parts of a pin by part type (THarnessCavityPartType).</summary>
        public Dictionary<int, List<SchObject>> CavityParts { get; } = new Dictionary<int, List<SchObject>>();
        /// <summary>The cables a wire belongs to (unique ids).</summary>
        public List<string> Cables { get; } = new List<string>();

        public object Internal_SchIterator_Create() => new SchIterator(Children);

        public int GetCount(int type) => CavityParts.TryGetValue(type, out var parts) ? parts.Count : 0;
        public object Internal_GetItem(int type, int index) => CavityParts.TryGetValue(type, out var parts) ? parts.ElementAtOrDefault(index) : null;

        public string GetState_ConnectedCableUniqueId(int index) => Cables.ElementAtOrDefault(index);
        public int GetState_ConnectedCablesUniqueIdsCount() => Cables.Count;
        public int GetState_ConnectedTwistsUniqueIdsCount() => 0;

        public SchObject AddParameter(string name, string value)
        {
            var parameter = new SchObject(TObjectId.eParameter, UniqueId + "/" + name, name, typeof(ISch_Parameter));
            parameter.Set("Name", name);
            parameter.Set("CalculatedValueString", value);
            Children.Add(parameter);
            return parameter;
        }

        public (int X, int Y) Location
        {
            get { var point = Get<DXP.Point>("Location"); return (point.X, point.Y); }
            set => Set("Location", new DXP.Point(new DXP.SPoint { X = value.X, Y = value.Y }));
        }
    }

    public sealed class SchIterator : HostObject
    {
        private readonly List<SchObject> items;
        private int next;

        public SchIterator(List<SchObject> items) { this.items = items; }

        protected override Type[] Interfaces => new[] { typeof(ISch_Iterator) };

        public object Internal_FirstSchObject() { next = 0; return Internal_NextSchObject(); }
        public object Internal_NextSchObject() => next < items.Count ? items[next++] : null;
    }

    /// <summary>
    /// A harness document: the wiring diagram (connectors with pins, wires between the pins, cables round
    /// their wires) or the layout drawing (connectors at connection points, bundles between them, and the
    /// wires, their cavity parts and cables as data). Its geometry export draws its objects (GeometryExport).
    /// </summary>
    public sealed class HarnessDocument : SchObject
    {
        private HarnessDocument(string path, TObjectId kind, HarnessProject project, params Type[] interfaces)
            : base(kind, System.IO.Path.GetFileName(path), System.IO.Path.GetFileName(path), interfaces.Concat(new[] { typeof(IGeometryExporter) }).ToArray())
        {
            Path = path;
            Set("SheetSizeX", project.Header.Length("SheetSizeX"));
            Set("SheetSizeY", project.Header.Length("SheetSizeY"));
            Set("LengthUnit", (int)Enum.Parse(typeof(THarnessLengthUnit), project.Header.Values["LengthUnit"]));
        }

        public string Path { get; }
        public bool IsLayout => Kind == TObjectId.eHarnessLayoutDrawing;

        public object Internal_ExportGeometry() => new GeometryExport(this).Proxy;

        public SchObject Find(string uniqueId) => Children.FirstOrDefault(c => c.UniqueId == uniqueId);

        public static HarnessDocument WiringDiagram(HarnessProject project)
        {
            var document = new HarnessDocument(project.WiringDiagramPath, TObjectId.eHarnessWiringDiagram, project, typeof(ISch_HarnessDocument));
            var pins = AddConnectors(document, project, "W:", c => (c.Length("X"), c.Length("Y"), c.Length("Width"), c.Length("Height")),
                (c, p, i) => (p.Length("X"), p.Length("Y")));
            foreach (HarnessRecord wire in project.OfKind("wire"))
            {
                var item = new SchObject(TObjectId.eHarnessWire, "W:" + wire.Name, wire.Name, typeof(ISch_HarnessWire));
                item.Set("Color", Color(wire));
                var from = pins[wire.Values["From"]].Location;
                var to = pins[wire.Values["To"]].Location;
                item.Set("Vertices", new[] { from, ((from.X + to.X) / 2, from.Y), ((from.X + to.X) / 2, to.Y), to });
                document.Children.Add(item);
            }
            foreach (HarnessRecord cable in project.OfKind("cable"))
            {
                var item = new SchObject(TObjectId.eHarnessCable, "W:" + cable.Name, cable.Name, typeof(ISch_HarnessCable));
                item.Location = (cable.Length("X"), cable.Length("Y"));
                item.Set("Width", cable.Length("Width"));
                item.Set("Height", cable.Length("Height"));
                document.Children.Add(item);
            }
            return document;
        }

        public static HarnessDocument LayoutDrawing(HarnessProject project)
        {
            var document = new HarnessDocument(project.LayoutDrawingPath, TObjectId.eHarnessLayoutDrawing, project,
                typeof(ISch_HarnessLayoutDrawing));
            foreach (var parameter in project.Header.Values.Where(v => !new[] { "WiringDiagram", "LayoutDrawing", "SheetSizeX", "SheetSizeY", "LengthUnit" }.Contains(v.Key)))
                document.AddParameter(parameter.Key, parameter.Value);

            var lengthsOfBundles = new Dictionary<string, long>();
            foreach (HarnessRecord point in project.OfKind("point"))
            {
                var item = new SchObject(TObjectId.eHarnessLayoutConnectionPoint, "L:" + point.Name, point.Name, typeof(ISch_HarnessLayoutConnectionPoint));
                item.Location = (point.Length("X"), point.Length("Y"));
                document.Children.Add(item);
            }
            foreach (HarnessRecord bundle in project.OfKind("bundle"))
            {
                var item = new SchObject(TObjectId.eHarnessBundle, "L:" + bundle.Name, bundle.Name, typeof(ISch_HarnessBundle));
                item.Set("Length", long.Parse(bundle.Values["Length"]));
                item.Set("EndVertex1ConnectedConnectionPointUniqueId", "L:" + bundle.Values["From"]);
                item.Set("EndVertex2ConnectedConnectionPointUniqueId", "L:" + bundle.Values["To"]);
                lengthsOfBundles[bundle.Name] = long.Parse(bundle.Values["Length"]);
                document.Children.Add(item);
            }

            // A connector is drawn above the connection point it is placed at, its pins in a row under it.
            (int X, int Y, int Width, int Height) Body(HarnessRecord connector)
            {
                var point = project.OfKind("point").FirstOrDefault(p => p.List("Connectors").Contains(connector.Name));
                (int x, int y) = point == null ? (connector.Length("X"), connector.Length("Y")) : (point.Length("X"), point.Length("Y") + 200 * BoardFile.Mil);
                return (x, y, (100 * connector.Pins.Count + 100) * BoardFile.Mil, 100 * BoardFile.Mil);
            }
            var pins = AddConnectors(document, project, "L:", Body, (c, p, i) => (Body(c).X + 100 * (i + 1) * BoardFile.Mil, Body(c).Y - Body(c).Height - 50 * BoardFile.Mil));

            var cables = project.OfKind("cable").ToList();
            foreach (HarnessRecord wire in project.OfKind("wire"))
            {
                var item = new SchObject(TObjectId.eHarnessWire, "L:" + wire.Name, wire.Name, typeof(ISch_HarnessWireData));
                item.Set("Name", wire.Name);
                item.Set("Color", Color(wire));
                item.Set("ColorName", wire.Values.TryGetValue("ColorName", out string colorName) ? colorName : "");
                item.Set("IncludeCut", !wire.Values.TryGetValue("IncludeCut", out string cut) || cut != "false");
                item.Set("EndVertex1ConnectedObjectUniqueId", pins[wire.Values["From"]].UniqueId);
                item.Set("EndVertex2ConnectedObjectUniqueId", pins[wire.Values["To"]].UniqueId);
                item.Set("AutogeneratedLength", wire.List("Bundles").Sum(b => lengthsOfBundles[b]));
                item.Cables.AddRange(cables.Where(c => c.List("Wires").Contains(wire.Name)).Select(c => "L:" + c.Name));
                foreach (var parameter in wire.Values.Where(v => !new[] { "From", "To", "Color", "ColorName", "Bundles", "IncludeCut" }.Contains(v.Key)))
                    item.AddParameter(parameter.Key, parameter.Value);
                document.Children.Add(item);
            }
            foreach (HarnessRecord cable in cables)
            {
                var item = new SchObject(TObjectId.eHarnessCable, "L:" + cable.Name, cable.Name, typeof(ISch_HarnessCableData));
                item.Set("Designator", cable.Name);
                document.Children.Add(item);
            }
            return document;
        }

        /// <summary>The connectors (body: top left corner and size) with their pins and the pins' cavity parts; the pins by "J1.1".</summary>
        private static Dictionary<string, SchObject> AddConnectors(HarnessDocument document, HarnessProject project, string prefix,
            Func<HarnessRecord, (int X, int Y, int Width, int Height)> body, Func<HarnessRecord, HarnessRecord, int, (int, int)> pinAt)
        {
            var pins = new Dictionary<string, SchObject>();
            foreach (HarnessRecord connector in project.OfKind("connector"))
            {
                var item = new SchObject(TObjectId.eHarnessComponent, prefix + connector.Name, connector.Name, typeof(ISch_HarnessComponent));
                var (x, y, width, height) = body(connector);
                item.Location = (x, y);
                item.Set("Width", width);
                item.Set("Height", height);
                item.Set("DesignItemId", connector.Values.TryGetValue("DesignItemId", out string id) ? id : "");
                foreach (var parameter in connector.Values.Where(v => !new[] { "X", "Y", "Width", "Height", "DesignItemId" }.Contains(v.Key)))
                    item.AddParameter(parameter.Key, parameter.Value);
                for (int i = 0; i < connector.Pins.Count; i++)
                {
                    HarnessRecord pin = connector.Pins[i];
                    var pinItem = new SchObject(TObjectId.eHarnessPin, prefix + connector.Name + "." + pin.Name, pin.Name, typeof(ISch_HarnessPin), typeof(ISch_HarnessCavityPartsOwner));
                    pinItem.Set("Designator", pin.Name);
                    pinItem.Location = pinAt(connector, pin, i);
                    foreach (THarnessCavityPartType type in Enum.GetValues(typeof(THarnessCavityPartType)))
                    {
                        string key = type.ToString().Substring(3);
                        if (!pin.Values.TryGetValue(key, out string part)) continue;
                        var partItem = new SchObject(TObjectId.eHarnessComponent, pinItem.UniqueId + "/" + key, part, typeof(ISch_HarnessComponent));
                        partItem.Set("DesignItemId", part);
                        foreach (string name in new[] { "StripLength", "PullOffLength" }.Where(pin.Values.ContainsKey))
                            partItem.AddParameter(name, pin.Values[name]);
                        pinItem.CavityParts[(int)type] = new List<SchObject> { partItem };
                    }
                    item.Children.Add(pinItem);
                    pins[connector.Name + "." + pin.Name] = pinItem;
                }
                document.Children.Add(item);
            }
            return pins;
        }

        /// <summary>A wire's colour as the host keeps it (0xBBGGRR).</summary>
        private static int Color(HarnessRecord wire) =>
            wire.Values.TryGetValue("Color", out string text) ? Convert.ToInt32(text.Replace("0x", ""), 16) : 0;
    }
}
