/*
 * Two tests of applying accepted multiboard changes. The first goes through the composed user
 * actions service: it detects incoming changes, then checks that ApplyChanges passes the same
 * designs, change list, paths and variants to the multiboard service. The second runs the
 * multiboard design service's own ApplyChanges as a partial Moq mock, with its protected factories
 * replaced. It checks that an added body's model is requested for download. Both use the class's
 * shared container, project, repository and projects mocks and its Design helper.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Core.Mba;
using Moq;
using Moq.Protected;
using Xunit;

// Applying a multiboard pull's accepted changes (the set-up is MultiboardTests').
public partial class MultiboardTests
{
    // The pull leaves both designs where the pull views read them; the apply hands the accepted changes, the designs
    // and the boards' files and variants the user chose to the host's multiboard service.
    [Fact]
    public void AcceptedChangesGoToTheHostsMultiboardServiceWithTheChosenBoards()
    {
        // Detection and apply both work on the current project, so it must be set before either
        // call.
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

        // A fresh UserActionsData carries the two detected designs plus the chosen paths and
        // variants, both keyed by "G1".
        userActions.ApplyChanges(new UserActionsData { CurrentDesign = detected.CurrentDesign, LatestDesignFromRepo = detected.LatestDesignFromRepo,
            DefinedMbaPcbPaths = paths, DefinedPcbVariants = variants }, changes, new List<DesignChangeItemsViewModel>());

        // The verify requires the very same instances that were passed in. The latest design is
        // cast to IMbaDesignData because the service's parameter has that type.
        multiboard.Verify(m => m.ApplyChanges(project, current, (IMbaDesignData)detected.LatestDesignFromRepo, changes, paths, variants, It.IsAny<UiProgressData>()));
    }

    // A host's multiboard service (the core's base) hands an added body's model to the importer's download before the
    // constructor places the body from the converted file.
    [Fact]
    public void AnAddedBodysModelIsDownloadedForTheConstructor()
    {
        // DefaultValue.Mock makes the error service's unset members return mocks instead of null.
        var errors = new Mock<IErrorHandlingService> { DefaultValue = DefaultValue.Mock }.Object;
        var connection = container.GetExportedValue<IServerConnectionService>();
        var documents = new Mock<IDocumentService>();
        documents.SetupGet(d => d.EnclosureModels).Returns(new List<Melnotro.Designer.Mechatronic.Contracts.Design.Board.EnclosureBody>());
        var folders = new Mock<ProjectDirectoryStructure>().Object;
        // CallBase runs the real base-class code, so only the protected members set up below are
        // replaced.
        var host = new Mock<MultiboardDesignService<object, object, object>> { CallBase = true };
        host.Protected().Setup<object>("GetActiveDocument").Returns(new object());
        host.Protected().Setup<bool>("IsDocSaved", ItExpr.IsAny<object>()).Returns(true);
        host.Protected().Setup<ProjectDirectoryStructure>("GetDirectoryStructure").Returns(folders);
        // The importer and the constructor are themselves CallBase partial mocks, so their own
        // code runs with the given folders, repository and connection.
        host.Protected().Setup<ModelImporter>("GetImporter")
            .Returns(new Mock<ModelImporter>(folders, repository.Object, errors, connection, ".prt") { CallBase = true }.Object);
        host.Protected().Setup<MultiBoardConstructor<object, object>>("GetConstructor").Returns(new Mock<MultiBoardConstructor<object, object>>(
            new object(), folders, connection, projects.Object, errors, null, documents.Object, ".prt") { CallBase = true }.Object);
        // These non-public properties are set through reflection. If a name no longer matches,
        // GetProperty returns null and SetValue throws a NullReferenceException.
        foreach (var (name, value) in new (string, object)[] { ("DocumentService", documents.Object), ("ErrorHandlingService", errors) })
            typeof(MultiboardDesignService<object, object, object>).GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(host.Object, value);
        // Diffing against an empty MbaDesignData makes everything in Design(150) an addition.
        var changes = container.GetExportedValue<IDesignChangeDetectionService>().DetectMbaDesignChanges(Design(150), new MbaDesignData());

        host.Object.ApplyChanges(project, new MbaDesignData(), Design(150), changes, new Dictionary<string, string>(), new Dictionary<string, string>());

        // Exactly one model must be passed to the download, and it must have server id "S1".
        repository.Verify(r => r.DownloadMissing3dBodyModels(It.IsAny<ServerConnectionData>(),
            It.Is<List<Board3dBodyModelData>>(models => models.Single().ModelIdOnServer == "S1"), It.IsAny<string>(), It.IsAny<string>()));
    }
}
