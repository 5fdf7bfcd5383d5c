/*
 * Unit tests for in-memory board design data. BoardDesignData is built from component types, holes
 * and cutouts, plus a flag that, judged by the tests, controls whether designators are compared
 * case-sensitively. The tests cover lookups, rejected duplicates, deep clones and variant type
 * selection. Utility tests check region-tree flattening and via end heights computed from a layer
 * stack. The last test covers the text form of a component variation. Every component type comes
 * from the Type helper, so component ids follow one pattern.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Xunit;

public class BoardDataTests
{
    /// <summary>
    /// A component's Id joins the type id and its designator: Type("T1", "R2") gives the component
    /// Id "T1R2", which GetComponentById looks up below. Each component also points back to its
    /// type.
    /// </summary>
    private static BoardComponentType Type(string id, params string[] designators)
    {
        var type = new BoardComponentType { Id = id };
        foreach (var designator in designators)
        {
            type.Components.Add(new BoardComponent { Id = id + designator, Designator = designator, ComponentType = type });
        }
        return type;
    }

    [Fact]
    public void DesignDataFindsObjectsByDesignatorAndUniqueId()
    {
        var hole = new BoardHole { Designator = "H1", UniqueID = "u-7", Diameter = 30 };
        var cutout = new BoardCutout { Designator = "C1", Shape = new CircleShape { Diameter = 5 } };
        // The last argument false makes designator matching case-insensitive here; compare the two
        // constructions in the duplicate test.
        var data = new BoardDesignData(new[] { Type("T1", "R1", "R2") }, new[] { hole }, new[] { cutout }, false);

        // The designator "other" matches nothing, but the unique ID "u-7" still finds the hole.
        Assert.Same(hole, data.GetBoardObjectByDesignator("other", "u-7"));
        // With the flag false, the lowercase "c1" matches the cutout "C1".
        Assert.Same(cutout, data.GetBoardObjectByDesignator("c1"));
        Assert.Equal("R2", data.GetComponentById("T1R2").Designator);
        // An unknown designator gives null rather than an exception.
        Assert.Null(data.GetBoardObjectByDesignator("X9"));
    }

    [Fact]
    public void DuplicateDesignatorsAreRejected()
    {
        // "R1" and "r1" sit in different types, but with the flag false they count as the same
        // designator, so construction throws.
        Assert.Throws<InformationMessageException>(() =>
            new BoardDesignData(new[] { Type("T1", "R1"), Type("T2", "r1") }, new BoardHole[0], new BoardCutout[0], false));

        // With the flag true, "R1" and "r1" are different, so both types are kept.
        var caseSensitive = new BoardDesignData(new[] { Type("T1", "R1"), Type("T2", "r1") }, new BoardHole[0], new BoardCutout[0], true);
        Assert.Equal(2, caseSensitive.ComponentTypes.Count());
    }

    [Fact]
    public void CutoutSharingADesignatorIsRejectedWithAMessage()
    {
        var cutout = new BoardCutout { Designator = "H1", Shape = new CircleShape { Diameter = 5 } };
        // The hole and the cutout share "H1", so duplicates are rejected across object kinds, not
        // only among components.
        Assert.Throws<InformationMessageException>(() =>
            new BoardDesignData(new[] { Type("T1", "R1") }, new[] { new BoardHole { Designator = "H1", Diameter = 30 } }, new[] { cutout }, false));
    }

    [Fact]
    public void CloneCopiesObjectsWithoutSharingThem()
    {
        // The hole sets its type, size, a three-coordinate location and rotation, so the clone
        // must copy every one of these fields.
        var hole = new BoardHole { Designator = "H1", HoleType = HoleType.Slot, Size = new BoardPoint(10, 20), Location = new BoardPoint(1, 2, 3), Rotation = 45 };
        var data = new BoardDesignData(new[] { Type("T1", "R1") }, new[] { hole }, new BoardCutout[0], false)
        {
            // These properties are set by the object initializer after the constructor has run, so
            // Clone must copy them as well.
            BoardKeepouts = new[] { new BoardKeepout { Designator = "K1", Shape = new CircleShape { Diameter = 4 }, RestrictsVia = true } },
            Tracks = new[] { new BoardTrack { Points = new[] { new BoardPoint(0, 0), new BoardPoint(5, 5) }, Width = 2 } },
            Vias = new BoardVia[0],
        };

        var clone = data.Clone();

        var clonedHole = clone.Holes.Single();
        // The cloned hole is a new instance whose values equal the original's.
        Assert.NotSame(hole, clonedHole);
        Assert.Equal(new BoardPoint(1, 2, 3), clonedHole.Location);
        Assert.Equal(45, clonedHole.Rotation);
        Assert.Equal(HoleType.Slot, clonedHole.HoleType);
        var keepout = Assert.IsType<BoardKeepout>(clone.BoardKeepouts.Single());
        // The original set RestrictsVia, and the clone's keepout reports IsRestriction as true.
        Assert.True(keepout.IsRestriction);
        // The shape and the track's point array are new objects in the clone, so changing them
        // does not reach the original.
        Assert.NotSame(data.BoardKeepouts[0].Shape, keepout.Shape);
        Assert.NotSame(data.Tracks[0].Points, clone.Tracks[0].Points);
    }

    [Fact]
    public void RegionTreeWithoutLockedRegionListsEveryRegion()
    {
        var regions = new[] { new BoardRegion { Name = "A" }, new BoardRegion { Name = "B" } };
        var splitLine = new SplitLine(new BoardPoint(0, 0), new BoardPoint(0, 10)) { LeftRegionName = "A", RightRegionName = "B" };

        // The split line from (0,0) to (0,10) puts A on its left and B on its right; with no
        // locked region, both are listed in input order.
        var tree = MultiRegionUtils.GetFlattenRegionTree(regions, new[] { splitLine });

        Assert.Equal(new[] { "A", "B" }, tree.Select(r => r.BoardRegion.Name));
    }

    [Fact]
    public void ViaEndsFollowTheLayerStack()
    {
        // From top to bottom the layers are 10 + 100 + 20 + 10 thick, which adds up to the board
        // thickness of 140.
        var layers = new List<BoardLayer>
        {
            new BoardLayer { Name = "Top", PlatformLayerID = BoardCopperLayer.TopLayerId, Thickness = 10 },
            new BoardLayer { Name = "Core", Thickness = 100 },
            new BoardLayer { Name = "Mid", PlatformLayerID = 2, Thickness = 20 },
            new BoardLayer { Name = "Bottom", PlatformLayerID = BoardCopperLayer.BottomLayerId, Thickness = 10 },
        };
        var data = new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false)
        {
            BoardLayers = layers,
            BoardThickness = 140,
            CopperLayers = new List<BoardCopperLayer>
            {
                new BoardCopperLayer("Top Solder", 37, 3, null),
                new BoardCopperLayer("Bottom Solder", 38, 4, null),
            }
        };

        // Mid's ends are 10 and 30, measured up from the board bottom through Bottom (10) and Mid
        // (20). The outer ends sit 3 below the top (137 of 140) and 4 above the bottom, matching
        // the third arguments of the solder entries.
        Assert.Equal(137, CopperLayerUtils.GetViaTop(data, layers[0]));
        Assert.Equal(30, CopperLayerUtils.GetViaTop(data, layers[2]));
        Assert.Equal(10, CopperLayerUtils.GetViaBottom(data, layers[2]));
        Assert.Equal(4, CopperLayerUtils.GetViaBottom(data, layers[3]));
        // A new layer that only shares the name "Top" is not accepted and throws
        // ArgumentException.
        Assert.Throws<ArgumentException>(() => CopperLayerUtils.GetViaTop(data, new BoardLayer { Name = "Top" }));
    }

    [Fact]
    public void VariantKeepsUnchangedTypesAndAddsAlternates()
    {
        // The alternate type has no components and is reachable only through the variant library.
        var alternate = Type("ALT");
        var data = new BoardDesignData(new[] { Type("T1", "R1"), Type("T2", "R2", "R3") }, new BoardHole[0], new BoardCutout[0], false)
        {
            Variants = new BoardVariants
            {
                ComponentTypeVariantLibrary = new List<BoardComponentType> { alternate },
                Variants = new[]
                {
                    new BoardVariant
                    {
                        // In "Low", R1 is not fitted, which removes T1 because R1 is its only
                        // component. R2 is replaced by ALT, yet T2 stays because R3 is unchanged,
                        // giving T2 then ALT.
                        Name = "Low",
                        Variations = new[]
                        {
                            new ComponentVariation { Designator = "R1", VariantKind = ComponentVariation.Kind.NotFitted },
                            new ComponentVariation { Designator = "R2", VariantKind = ComponentVariation.Kind.Alternate, ComponentTypeId = "ALT" },
                        }
                    }
                }
            }
        };

        BoardVariant variant;
        var types = data.GetComponentTypesForBoardVariant("Low", out variant);

        Assert.Equal("Low", variant.Name);
        Assert.Equal(new[] { "T2", "ALT" }, types.Select(t => t.Id));
        // An unknown variant name returns the two base types unchanged and sets the out variant to
        // null.
        Assert.Equal(2, data.GetComponentTypesForBoardVariant("none", out variant).Count);
        Assert.Null(variant);
    }

    [Fact]
    public void ComponentVariationRoundTripsThroughText()
    {
        var variation = new ComponentVariation
        {
            Designator = "R5", ComponentTypeId = "T9", VariantKind = ComponentVariation.Kind.Alternate,
            Location = new BoardPoint(12, -4, 7), Rotation = 1.5, Placement = BoardComponentPlacement.Bottom
        };

        var loaded = ComponentVariation.LoadFromString(variation.SaveToString());

        // The saved text holds designator, type id, kind, x, y, rotation and placement; the
        // location's third coordinate, 7, is not written.
        Assert.Equal("R5,T9,Alternate,12,-4,1.5,Bottom", variation.SaveToString());
        // Because the third coordinate is not saved, the loaded location comes back with 0 in its
        // place.
        Assert.Equal(new BoardPoint(12, -4, 0), loaded.Location);
        Assert.Equal(ComponentVariation.Kind.Alternate, loaded.VariantKind);
        // Text with only two fields loads as null rather than throwing.
        Assert.Null(ComponentVariation.LoadFromString("R5,T9"));
    }
}
