/*
 * Checks vault parameter name encoding in both directions, and checks that the gRPC service
 * implementation forwards each call to the actions object registered in the static
 * RemoteActionsServer.RemoteActions.
 */
using System.Collections.Generic;
using System.Linq;
using GrpcServer;
using Melnotro.Designer.Mechatronic.VaultUtils;
using Melnotro.Mechatronic.Remoting;
using Moq;
using Xunit;

public class ServerNetTests
{
    [Fact]
    public void VaultParameterNamesRoundTrip()
    {
        var encoded = EncodingUtils.EncodeVaultParameterName("Part Number/Rev");

        // Each character outside the allowed set becomes an underscore followed by its two hex
        // digits, so a space becomes _20 and '/' becomes _2F, and user parameters get the facet
        // suffix.
        Assert.Equal("Part_20Number_2FRev" + EncodingUtils.CSuffixFacet, encoded);
        Assert.Equal("Part Number/Rev", EncodingUtils.DecodeVaultParameterName(encoded));
        // System parameters only get the non-facet suffix.
        Assert.Equal("HRID" + EncodingUtils.CSuffixNonFacet, EncodingUtils.EncodeVaultParameterName("HRID"));
        Assert.Equal("HRID", EncodingUtils.DecodeVaultParameterName("HRID" + EncodingUtils.CSuffixNonFacet));
        // "zz" is not a hex pair, so the decoder yields '?' for that sequence.
        Assert.Equal("a?zz", EncodingUtils.DecodeVaultParameterName("a_zz"));
    }

    [Fact]
    public void RemoteActionsServiceForwardsCallsToTheRegisteredActions()
    {
        var actions = new Mock<IRemoteActionsService>();
        actions.Setup(a => a.Login("srv", "ann", "pw")).Returns(true);
        actions.Setup(a => a.Pull()).Returns(new List<string> { "R1 moved", "H2 removed" });
        // What StartServer registers before it opens the port (the gRPC native library has no
        // build for this machine's processor under Mono, so the service is called in-process).
        RemoteActionsServer.RemoteActions = actions.Object;
        // RemoteActions is static, so this registration holds for any implementation instance in
        // the process.
        var service = new RemoteActionsServiceImpl();

        // The server call context is passed as null, and Result blocks until each call completes.
        Assert.True(service.Login(new LoginRequest { ServerName = "srv", UserName = "ann", Password = "pw" }, null).Result.Result);
        // InitialPull was not set up, so the loose mock returns false and the response carries
        // that value.
        Assert.False(service.InitialPull(new ServerProjectNameRequest { ServerProjectName = "Board" }, null).Result.Result);
        Assert.Equal(new[] { "R1 moved", "H2 removed" }, service.Pull(new Empty(), null).Result.Values.ToArray());
        service.Push(new CommentTextRequest { CommentText = "from test" }, null).Wait();
        // Push and InitialPull are checked by verification because their responses carry nothing
        // the mock supplied.
        actions.Verify(a => a.Push("from test"));
        actions.Verify(a => a.InitialPull("Board"));
    }
}
