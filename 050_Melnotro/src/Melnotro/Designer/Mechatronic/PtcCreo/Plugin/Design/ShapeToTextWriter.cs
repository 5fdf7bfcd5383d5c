/*
 * Dumps a geometric shape to a numbered text file for inspection. OutputShape bumps a static
 * counter and opens a StreamWriter on a relative file name built from that counter. It then
 * dispatches on ShapeType: polylines list every point, and arcs list center, radius, angles and
 * direction. Complex shapes recurse into their children between Start and Finish markers, so
 * nested shapes print depth first. Any other shape type writes nothing.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using System.IO;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    class ShapeToTextWriter
    {
        /// <summary>
        /// Shared by all calls and never reset, so each call writes a new file: the first call
        /// writes DebugShapeOutput_1, the second DebugShapeOutput_2.
        /// </summary>
        static int outcounter = 0;

        public static void OutputShape(GeometricShape shape)
        {
            ++outcounter;
            using (TextWriter writer = new StreamWriter ("DebugShapeOutput_" + outcounter.ToString()))
            {
                WriteGeometricToFile(writer, shape);
                writer.Close();
            }
        }

        static private void WriteGeometricToFile(TextWriter writer, GeometricShape shape)
        {
            // Each case casts with as to the type its ShapeType names; unmatched types fall to
            // default and leave the file without content for that shape.
            switch (shape.ShapeType)
            {
                case GeometricShapeType.Polyline:
                    WritePolylineToFile(writer, shape as PolylineShape);
                break;

                case GeometricShapeType.Arc:
                    WriteArcToFile(writer, shape as ArcShape);
                break;

                case GeometricShapeType.Complex:
                    WriteComplexToFile(writer, shape as ComplexShape);
                break;

                default:
                break;
            }
        }

        static private void WriteComplexToFile(TextWriter writer, ComplexShape complex)
        {
            writer.WriteLine("");
            writer.WriteLine("Start ComplexShape output:");
            // The overall start and end of the complex shape are written before any of its
            // children.
            BoardPoint pstart = complex.GetStartPoint();
            BoardPoint pend = complex.GetEndPoint();
            writer.Write("  start point: ");
            writer.WriteLine(pstart.X + " , " + pstart.Y);
            writer.Write("  end point:   ");
            writer.WriteLine(pend.X + " , " + pend.Y);
            writer.WriteLine(" complex children ");
            writer.WriteLine("");

            // Each child goes back through WriteGeometricToFile, so a child that is itself complex
            // writes its own block nested inside this one.
            foreach (GeometricShape child in complex.Shapes)
            {
                WriteGeometricToFile(writer, child);
            }

            writer.WriteLine("Finish ComplexShape output.");
            writer.WriteLine("");
        }

        static private void WritePolylineToFile(TextWriter writer, PolylineShape polyline)
        {
            writer.WriteLine("");
            writer.WriteLine("Start PolylineShape output:");
            BoardPoint pstart = polyline.GetStartPoint();
            BoardPoint pend = polyline.GetEndPoint();
            writer.Write("  start point: ");
            writer.WriteLine(pstart.X + " , " + pstart.Y);
            writer.Write("  end point:   ");
            writer.WriteLine(pend.X + " , " + pend.Y);
            writer.WriteLine(" polyline points: ");
            writer.WriteLine("");

            // One point per line, indented four spaces, as "X , Y".
            foreach (BoardPoint point in polyline.Points)
            {
                writer.WriteLine("    " + point.X + " , " + point.Y);
            }

            writer.WriteLine("Finish PolylineShape output.");
            writer.WriteLine("");
        }

        static private void WriteArcToFile(TextWriter writer, ArcShape arc)
        {
            // Unlike the polyline and complex blocks, the arc block has no blank line before its
            // start marker.
            writer.WriteLine("Start ArcShape output:");
            BoardPoint pstart = arc.GetStartPoint();
            BoardPoint pend = arc.GetEndPoint();
            writer.Write("  start point: ");
            writer.WriteLine(pstart.X + " , " + pstart.Y);
            writer.Write("  end point:   ");
            writer.WriteLine(pend.X + " , " + pend.Y);
            writer.Write(" arc center: ");
            writer.WriteLine(arc.Center.X + " , " + arc.Center.Y);
            writer.Write(" arc radius: ");
            writer.WriteLine(arc.Radius);
            writer.Write(" arc angles: ");
            writer.WriteLine(arc.StartAngle + " , " + arc.EndAngle);
            writer.Write(" arc clockwise: ");
            writer.WriteLine(arc.Clockwise ? "true" : "false");
            writer.WriteLine("Finish ArcShape output.");
            writer.WriteLine("");
        }
    }
}
