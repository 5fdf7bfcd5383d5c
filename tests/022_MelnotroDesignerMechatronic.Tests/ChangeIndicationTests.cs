/*
 * Tests that the change indication service from the core's catalog asks the board indication
 * service for one item per changed object when previewing. Cancelling must then dispose the items
 * it received. The container itself is exported, so the composition service can be resolved from
 * it at the end.
 */
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Moq;
using Xunit;

public class ChangeIndicationTests
{
    [Fact]
    public void PreviewHighlightsTheChangedObjectsAndCancelDisposesThem()
    {
        var container = new CompositionContainer(new AssemblyCatalog(typeof(DesignChangesPolicy).Assembly));
        var boardIndication = new Mock<IBoardIndicationService>();
        var holeItem = new Mock<IChangeIndicationItem>();
        var componentItem = new Mock<IChangeIndicationItem>();
        var hole = new BoardHole { Designator = "H1", Diameter = 300 };
        var resistor = new BoardHole { Designator = "R2", Diameter = 300 };
        // The setups match these exact instances, so the service has to look up the design's own
        // objects.
        boardIndication.Setup(b => b.CreateIndicationItemForObject2(It.IsAny<IndicationContext>(), hole, It.IsAny<DesignChangeItem>())).Returns(holeItem.Object);
        boardIndication.Setup(b => b.CreateIndicationItemForObject2(It.IsAny<IndicationContext>(), resistor, It.IsAny<DesignChangeItem>())).Returns(componentItem.Object);
        container.ComposeExportedValue(container);
        container.ComposeExportedValue(boardIndication.Object);
        var indication = container.GetExportedValue<IChangeIndicationService>();
        var design = new BoardDesignData(new BoardComponentType[0], new[] { hole, resistor }, new BoardCutout[0], false);

        indication.ShowChangesPreview(new IndicationContext { CurrentDesignData = design }, new[]
        {
            new DesignChangeItem { ObjectDesignator = "H1", ObjectType = DataChangeObjectType.Hole, ChangeType = DataChangeType.Updated },
            // Component-level changes point at their objects through the associated designators.
            new DesignChangeItem { ObjectType = DataChangeObjectType.BoardComponent, AssociatedComponentDesignator = "R2; X9", ChangeType = DataChangeType.Updated },
        });
        // Both items must be disposed, including the one reached through R2 in the associated
        // list, while X9 matches nothing in the design.
        indication.CancelAllChangePreviews();

        holeItem.Verify(i => i.Dispose());
        componentItem.Verify(i => i.Dispose());
        // The composition service must resolve the indication service from the same container.
        Assert.NotNull(container.GetExportedValue<IComponentCompositionService>().TryResolve<IChangeIndicationService>());
    }
}
