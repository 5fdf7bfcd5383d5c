/*
 * Wraps a rigid region component and finds its board child and its datum coordinate systems. The
 * board is found by matching a string user attribute on the children against the board type name.
 * Every Board override goes through that lookup, so each one returns null when no child matches.
 */
using System.Linq;
using Melnotro.Designer.Mcad.NXAddIn.Enumerations;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using NXOpen.Assemblies;
using NXOpen.Features;

namespace Melnotro.Designer.Mcad.NXAddIn.Proxies;

public class RigidRegionProxy : RegionProxy
{
    public RigidRegionProxy(Component component)
        : base(component)
    {
    }

    /// <summary>
    /// This searches the children again on every access and caches nothing.
    /// </summary>
    public RigidRegionBoardProxy BoardProxy => GetBoardProxy();

    private RigidRegionBoardProxy GetBoardProxy()
    {
        var componentType = EnumConverter.EnumToString(CollaborationComponentType.Board);

        // Only children that have the attribute are read, and the first one whose value matches
        // becomes the board.
        var board = Component.GetChildren()
            .Where(child => child.HasUserAttribute(NXStorage.ParamsStorage.ComponentParameterType, NXOpen.NXObject.AttributeType.String, -1))
            .FirstOrDefault(child => child.GetUserAttributeAsString(NXStorage.ParamsStorage.ComponentParameterType, NXOpen.NXObject.AttributeType.String, -1) == componentType);

        if (board == null)
        {
            return null;
        }

        return new RigidRegionBoardProxy(board);
    }

    public DatumCsys GetDefaultDatumCsys()
    {
        return Part?.Features
            .OfType<DatumCsys>()
            .FirstOrDefault();
    }

    /// <summary>
    /// Returns the first datum CSYS whose ForRegion attribute equals the neighbour name, or null if
    /// none matches.
    /// </summary>
    public override DatumCsys GetDatumCsys(string neighbour)
    {
        return Part.Features
            .OfType<DatumCsys>()
            .Where(df => df.HasUserAttribute("ForRegion", NXOpen.NXObject.AttributeType.String, -1))
            .FirstOrDefault(df => df.GetUserAttributeAsString("ForRegion", NXOpen.NXObject.AttributeType.String, -1) == neighbour);
    }

    public override bool IsFlex => false;

    public override NXOpen.Part BoardPart => BoardProxy?.Part;

    public override Component BoardComponent => BoardProxy?.Component;

    public override NXOpen.Features.Feature BoardFeature => BoardProxy?.GetBoardFeature();

    /// <summary>
    /// This uses the sketch of the first sketch feature in the board part.
    /// </summary>
    public override NXOpen.Sketch BoardSketch => BoardProxy?.Part.Features.OfType<SketchFeature>().FirstOrDefault()?.Sketch;
}
