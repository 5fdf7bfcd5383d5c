using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Moq;
using Xunit;

// Applying a multiboard pull's accepted changes (the set-up is MultiboardTests').
public partial class MultiboardTests
{
    // The pull leaves both designs where the pull views read them; the apply hands the accepted changes, the designs
    // and the boards' files and variants the user chose to the host's multiboard service.
    [Fact]
    public void AcceptedChangesGoToTheHostsMultiboardServiceWithTheChosenBoards()
    {
        projects.SetupGet(p => p.CurrentProject).Returns(project);
        Pushed(Design(300));
        var current = Design(150);
        multiboard.Setup(m => m.GetDesignData(project, It.IsAny<List<ProjectData>>(), It.IsAny<UiProgressData>())).Returns(current);
        var userActions = container.GetExportedValue<IUserActionsService>();
        var detected = new UserActionsData();
        var changes = userActions.DetectIncomingDesignChanges(detected, out _, out _, out _);
        Assert.Same(current, detected.CurrentDesign);
        var paths = new Dictionary<string, string> { ["G1"] = "/boards/main.prt" };
        var variants = new Dictionary<string, string> { ["G1"] = "V2" };

        userActions.ApplyChanges(new UserActionsData { CurrentDesign = detected.CurrentDesign, LatestDesignFromRepo = detected.LatestDesignFromRepo,
            DefinedMbaPcbPaths = paths, DefinedPcbVariants = variants }, changes, new List<DesignChangeItemsViewModel>());

        multiboard.Verify(m => m.ApplyChanges(project, current, (IMbaDesignData)detected.LatestDesignFromRepo, changes, paths, variants, It.IsAny<UiProgressData>()));
    }
}
