using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using NXOpen;
using Xunit;

// A rigid-flex board pulled into NX (the set-up is BoardPullTests'): each region is a part of the assembly, its holes
// cut in the region's board part (the rigid region's board part, the flex region's sheet-metal part).
public partial class BoardPullTests
{
    private static ComplexShape Rectangle(int x0, int x1) => new ComplexShape { Shapes = new GeometricShape[] { new PolylineShape { Points = new[]
        { new BoardPoint(x0, 0), new BoardPoint(x1, 0), new BoardPoint(x1, 20 * Mm), new BoardPoint(x0, 20 * Mm), new BoardPoint(x0, 0) } } } };

    // A rigid region (locked, 1.6 mm thick) from 0 to 20 mm and a flex region (0.4 mm) from 20 to 40 mm, 20 mm wide.
    private static BoardDesignData RigidFlexBoard(params BoardHole[] holes) => new BoardDesignData(new BoardComponentType[0], holes, new BoardCutout[0], false)
    {
        Unit = BoardUnitType.mm, BoardOutline = Rectangle(0, 40 * Mm), BoardThickness = 629921, BoardLayers = new List<BoardLayer>(),
        BoardRegions = new[]
        {
            new BoardRegion { Name = "Rigid", IsLocked3d = true, RegionLayerZTop = 629921, Shape = Rectangle(0, 20 * Mm) },
            new BoardRegion { Name = "Flex", IsFlex = true, RegionLayerZBottom = 236220, RegionLayerZTop = 393701, Shape = Rectangle(20 * Mm, 40 * Mm) },
        }.ToDictionary(r => r.Name),
        BoardSplitLines = new List<SplitLine> { new SplitLine(new BoardPoint(20 * Mm, 0), new BoardPoint(20 * Mm, 20 * Mm)) { LeftRegionName = "Rigid", RightRegionName = "Flex" } },
    };

    private Part RegionPart(string name) => Session.GetSession().Parts.OfType<Part>().Single(p => p.Leaf == name + "_" + assembly.Name);

    // A 3 mm hole in each region; the other side added a 2 mm hole at (15, 10) mm in the rigid region, resized the
    // rigid region's hole at (5, 10) mm to 4 mm and removed the flex region's hole at (30, 10) mm. The rigid region
    // has the two holes, read back (as a push reads them) under their own designators; the flex region has none.
    [Fact]
    public void HolesAddedResizedAndRemovedInARigidFlexBoardArePulled()
    {
        var held = Pushed(RigidFlexBoard(Hole("H1", 1181102, 5 * Mm), Hole("H2", 1181102, 30 * Mm)));
        Pull(held, null);
        Assert.Equal(new[] { (3.0, 30.0, 10.0) }, Holes(RegionPart("FlexPart_Flex")));

        Pull(Pushed(RigidFlexBoard(Hole("H1", 1574803, 5 * Mm), Hole("H3", 787402, 15 * Mm))), held);

        Assert.Equal(new[] { (4.0, 5.0, 10.0), (2.0, 15.0, 10.0) }, Holes(RegionPart("RigidPart_Rigid")));
        Assert.Equal(new[] { "H1", "H3" }, RegionPart("RigidPart_Rigid").GetAllBoardHoles().Select(f => f.Name).OrderBy(n => n));
        Assert.Empty(Holes(RegionPart("FlexPart_Flex")));
    }
}
