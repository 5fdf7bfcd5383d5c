/*
 * Reads an ASCII DXF file into a flat list of entities and writes such a list back out. Read
 * splits the file into code/value pairs two lines at a time. It tracks the current section from
 * each 0 SECTION / 2 name pair, takes the unit from the header's $INSUNITS and hands each entity's
 * groups to ReadEntity. Write emits a small header and an ENTITIES section in the same two-line
 * pair form, so a file it writes reads back with MillimetresPerUnit 1.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Importers
{
    public enum DxfEntityKind
    {
        Line,
        Polyline,
        Circle,
        Arc,
        Text,
    }

    /// <summary>
    /// One drawing entity of a DXF file, in the file's units (angles in degrees, counterclockwise).
    /// </summary>
    public class DxfEntity
    {
        public DxfEntityKind Kind { get; set; }
        /// <summary>A line's two ends, a polyline's vertices, a text's insertion point.</summary>
        public List<Point> Points { get; } = new List<Point>();
        /// <summary>
        /// Set for polylines from bit 1 of group 70; Write emits it as group 70, 1 or 0.
        /// </summary>
        public bool Closed { get; set; }
        /// <summary>
        /// Centre, radius and angles are filled for circles and arcs alike; a circle's angles read
        /// as 0 when its groups hold no 50 or 51.
        /// </summary>
        public Point Center { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        public string Text { get; set; }
        public double Height { get; set; }
        public double Rotation { get; set; }
    }

    /// <summary>
    /// The DXF (ASCII) format as the importers use it: lines, polylines, circles, arcs and single-line
    /// texts of the ENTITIES section, and the drawing unit of the header ($INSUNITS).
    /// </summary>
    public class DxfFile
    {
        public List<DxfEntity> Entities { get; } = new List<DxfEntity>();

        /// <summary>The size of the file's unit in millimetres (an unnamed unit is taken as millimetres).</summary>
        public double MillimetresPerUnit { get; set; } = 1;

        /// <summary>
        /// Maps a header $INSUNITS code to millimetres per unit; a code not listed leaves
        /// MillimetresPerUnit at 1. For example, code 1 gives 25.4, so a coordinate of 2 is 50.8
        /// mm.
        /// </summary>
        private static readonly Dictionary<int, double> unitMillimetres = new Dictionary<int, double>
        {
            { 1, 25.4 }, { 2, 304.8 }, { 4, 1 }, { 5, 10 }, { 6, 1000 }, { 8, 0.0000254 }, { 9, 0.0254 },
        };

        public static DxfFile Read(string fileName)
        {
            string[] lines = File.ReadAllLines(fileName);
            var pairs = new List<KeyValuePair<int, string>>();
            // Each even line is a group code and the line after it is its value. A trailing
            // unpaired line is dropped, and a code line that is not an integer makes int.Parse
            // throw.
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                pairs.Add(new KeyValuePair<int, string>(int.Parse(lines[i].Trim(), CultureInfo.InvariantCulture), lines[i + 1].Trim()));
            }

            var file = new DxfFile();
            string section = null;
            for (int i = 0; i < pairs.Count; i++)
            {
                var pair = pairs[i];
                // A section's name is the 2 group right after a 0 SECTION pair. It stays current
                // until the next such pair, so ENDSEC does not clear it.
                if (pair.Key == 2 && i > 0 && pairs[i - 1].Key == 0 && pairs[i - 1].Value == "SECTION")
                {
                    section = pair.Value;
                }
                else if (section == "HEADER" && pair.Key == 9 && pair.Value == "$INSUNITS" && i + 1 < pairs.Count
                         && unitMillimetres.TryGetValue(int.Parse(pairs[i + 1].Value, CultureInfo.InvariantCulture), out double millimetres))
                {
                    // The unit code is the value of the pair right after $INSUNITS. A non-integer
                    // value there throws, and an unlisted code keeps the default.
                    file.MillimetresPerUnit = millimetres;
                }
                else if (section == "ENTITIES" && pair.Key == 0)
                {
                    // The entity's group pairs run up to the next 0 group.
                    int end = i + 1;
                    // The next 0 group may be another entity, ENDSEC or a following SECTION; the
                    // latter two also reach ReadEntity and come back null.
                    while (end < pairs.Count && pairs[end].Key != 0)
                    {
                        end++;
                    }

                    // Only the groups between this 0 pair and the next go to ReadEntity. The outer
                    // loop still visits them, but none is a 0 group, so none starts another
                    // entity.
                    DxfEntity entity = ReadEntity(pair.Value, pairs.Skip(i + 1).Take(end - i - 1).ToList());
                    if (entity != null)
                    {
                        file.Entities.Add(entity);
                    }
                }
            }

            return file;
        }

        private static DxfEntity ReadEntity(string type, List<KeyValuePair<int, string>> groups)
        {
            // Returns the first group with the code, parsed as a number, or 0 when the entity has
            // none, so a missing coordinate lands at 0.
            double Value(int code) => groups.Where(g => g.Key == code).Select(g => Number(g.Value)).FirstOrDefault();
            var entity = new DxfEntity();
            switch (type)
            {
                case "LINE":
                    entity.Kind = DxfEntityKind.Line;
                    entity.Points.Add(new Point(Value(10), Value(20)));
                    entity.Points.Add(new Point(Value(11), Value(21)));
                    break;
                case "LWPOLYLINE":
                    entity.Kind = DxfEntityKind.Polyline;
                    // Bit 1 of the flag group marks a closed polyline, so flags 1 and 129 both
                    // give Closed.
                    entity.Closed = ((int)Value(70) & 1) != 0;
                    // Each vertex is a 10 group followed by its 20 group.
                    for (int i = 0; i < groups.Count; i++)
                    {
                        // A 10 group without a 20 right after it is skipped, so the vertex count
                        // comes from the pairs found, not from group 90.
                        if (groups[i].Key == 10 && i + 1 < groups.Count && groups[i + 1].Key == 20)
                        {
                            entity.Points.Add(new Point(Number(groups[i].Value), Number(groups[i + 1].Value)));
                        }
                    }
                    break;
                case "CIRCLE":
                case "ARC":
                    entity.Kind = type == "ARC" ? DxfEntityKind.Arc : DxfEntityKind.Circle;
                    entity.Center = new Point(Value(10), Value(20));
                    entity.Radius = Value(40);
                    entity.StartAngle = Value(50);
                    entity.EndAngle = Value(51);
                    break;
                case "TEXT":
                    entity.Kind = DxfEntityKind.Text;
                    entity.Points.Add(new Point(Value(10), Value(20)));
                    entity.Height = Value(40);
                    entity.Rotation = Value(50);
                    // With no 1 group, FirstOrDefault gives a default pair whose Value is null,
                    // hence the empty string.
                    entity.Text = groups.FirstOrDefault(g => g.Key == 1).Value ?? string.Empty;
                    break;
                default:
                    // Other entity types and the ENDSEC and SECTION markers give null, and Read
                    // drops them.
                    return null;
            }

            return entity;
        }

        /// <summary>
        /// Invariant culture with Float style accepts a decimal point and exponents whatever the
        /// machine's locale; any other text throws.
        /// </summary>
        private static double Number(string text) => double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);

        /// <summary>
        /// Writes the entities as an AutoCAD 2000 (AC1015) drawing in millimetres: lines and polylines
        /// as LWPOLYLINE, arcs and circles as ARC/CIRCLE, texts as TEXT, all on layer 0.
        /// </summary>
        public void Write(string fileName)
        {
            var pairs = new List<string>();
            // Each pair becomes two lines, code then value, both in invariant culture so Read
            // parses them back.
            void Add(int code, object value) => pairs.AddRange(new[] { code.ToString(CultureInfo.InvariantCulture), Convert.ToString(value, CultureInfo.InvariantCulture) });

            Add(0, "SECTION"); Add(2, "HEADER");
            Add(9, "$ACADVER"); Add(1, "AC1015");
            // Unit code 4, which unitMillimetres maps to 1 mm; points are written as held, without
            // scaling.
            Add(9, "$INSUNITS"); Add(70, 4);
            Add(0, "ENDSEC");
            Add(0, "SECTION"); Add(2, "ENTITIES");
            foreach (DxfEntity entity in Entities)
            {
                switch (entity.Kind)
                {
                    case DxfEntityKind.Line:
                    case DxfEntityKind.Polyline:
                        // A Line's two points become an open two-vertex LWPOLYLINE; group 90
                        // carries the vertex count and 70 the closed flag.
                        Add(0, "LWPOLYLINE"); Add(8, "0"); Add(90, entity.Points.Count); Add(70, entity.Closed ? 1 : 0);
                        foreach (Point point in entity.Points)
                        {
                            Add(10, point.X); Add(20, point.Y);
                        }
                        break;
                    case DxfEntityKind.Text:
                        Add(0, "TEXT"); Add(8, "0");
                        // Only the first point is written, as the insertion point with Z 0; a text
                        // entity with no points throws here.
                        Add(10, entity.Points[0].X); Add(20, entity.Points[0].Y); Add(30, 0);
                        Add(40, entity.Height); Add(1, entity.Text); Add(50, entity.Rotation);
                        break;
                }
            }

            Add(0, "ENDSEC");
            Add(0, "EOF");
            // Overwrites any existing file of that name.
            File.WriteAllLines(fileName, pairs);
        }
    }
}
