using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Moq;
using NXOpen;
using Xunit;

// A multiboard pull applied on the NX stand-in (the set-up is MultiboardTests'): the assembly's parts placed in the
// metric work part's millimetres.
public partial class MultiboardTests
{
    private IUserActionsService CheckedOut(MbaDesignData design)
    {
        Pushed(design);
        projects.Setup(p => p.SelectProjectUi(It.IsAny<ServerConnectionData>(), It.IsAny<ProjectData[]>(), true, true)).Returns(project);
        var userActions = container.GetExportedValue<IUserActionsService>();
        Assert.True(userActions.CheckoutLocalProjectFromServer(new UserActionsData(), true, true));
        projects.SetupGet(p => p.CurrentProject).Returns(project);
        return userActions;
    }

    private (double, double, double) PositionOf(string name)
    {
        assembly.ComponentAssembly.RootComponent.GetChildren().Single(c => c.Name == name).GetPosition(out var position, out _);
        return (Math.Round(position.X, 4), Math.Round(position.Y, 4), Math.Round(position.Z, 4));
    }

    // B1 and B2, checked out at (150, 20) and (50, 15) mm, are placed there and read back where they were placed:
    // a pull of the same design lists nothing.
    [Fact]
    public void APartCheckedOutAwayFromTheOriginIsNotPulledAsMoved()
    {
        var userActions = CheckedOut(Design(59055118));

        var changes = userActions.DetectIncomingDesignChanges(new UserActionsData(), out var hasErrors, out _, out _);

        Assert.Equal((50.0, 15.0, 0.0), PositionOf("B2"));
        Assert.False(hasErrors);
        Assert.Empty(changes.SelectMany(c => c.Changes));
    }

    // The other side moved B1 to (300, 20) mm and added B3 at (60, 45) mm; every change accepted, the assembly holds
    // them there and the revision is acknowledged.
    [Fact]
    public void AcceptedMultiboardChangesMoveAndAddTheAssemblysParts()
    {
        var userActions = CheckedOut(Design(59055118));
        var pushed = Design(118110236);
        pushed.Children.Add(new MbaPartPcb { UID = "U4", Name = "Main", Designator = "B3", ManagedProjectGuid = "G7", LocalTransform = At(23622047, 17716535) });
        Pushed(pushed);
        var data = new UserActionsData();
        var changes = userActions.DetectIncomingDesignChanges(data, out _, out _, out _);

        userActions.ApplyChanges(data, changes, new List<DesignChangeItemsViewModel>());

        Assert.Equal((300.0, 20.0, 0.0), PositionOf("B1"));
        Assert.Equal((60.0, 45.0, 0.0), PositionOf("B3"));
        Assert.Equal((50.0, 15.0, 0.0), PositionOf("B2"));
        projects.Verify(p => p.UpdateLastAcknowledgement(new System.DateTime(2026, 12, 1)));
    }
}
