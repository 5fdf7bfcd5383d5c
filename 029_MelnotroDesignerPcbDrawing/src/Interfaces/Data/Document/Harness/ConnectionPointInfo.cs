/*
 * Holds one harness connection point and its neighbours, each paired with the length of the bundle
 * that joins the two points.
 */
using System.Collections.Generic;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;

public class ConnectionPointInfo
{
    public List<(ConnectionPointInfo, double Length)> ConnectedPoints { get; set; }
    public Point Location { get; set; }
    public string Id { get; set; }
    public List<string> AssociatedParts { get; set; }
}
