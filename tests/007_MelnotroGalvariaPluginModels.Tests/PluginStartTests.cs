/*
 * Tests starting the plugin through its factory: the module that comes back shows its panel once
 * per command, adds its panel view only after a sign-in notification makes the feature available,
 * and checks availability with a login request to the quote service. The notification test polls
 * the views the test client records, because the module handles notifications asynchronously.
 */
using System.Linq;
using System.Threading.Tasks;
using CSharpPlugin;
using DXP;
using Melnotro.Galvaria.Plugin.DxpIntegration;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Melnotro.Galvaria.Plugin.Tests
{
    public class PluginStartTests
    {
        [Fact]
        public void FactoryStartsTheModuleAndShowGalvariaPanelShowsThePanelOnce()
        {
            var client = new TestClient();
            var module = (IServerModule)new PluginFactory().InvokePluginFactory((IClient)client.Proxy);

            Assert.Equal("Galvaria", module.GetModuleName());
            var launcher = (ICommandLauncher)module.Internal_GetCommandLauncher();
            string parameters = "";
            // The command is launched twice on purpose: the second launch must not show the panel
            // again.
            launcher.LaunchCommand("ShowGalvariaPanel", ref parameters, null);
            launcher.LaunchCommand("ShowGalvariaPanel", ref parameters, null);

            Assert.Contains("Galvaria", client.GuiManager.VisiblePanels);
            Assert.Equal(1, client.GuiManager.ShowCalls);
        }

        private sealed class TestNotification : PcbHost.HostObject
        {
            private readonly string type;
            private readonly int code;
            public TestNotification(string type, int code) { this.type = type; this.code = code; }
            protected override System.Type[] Interfaces => new[] { typeof(INotification) };
            public string GetNotificationType() => type;
            public int GetNotificationCode() => code;
        }

        [Fact]
        public async Task PanelIsAddedToTheHostOnceWhenSignInMakesGalvariaAvailable()
        {
            using var service = new TestQuoteService();
            // The session handle starts empty below, so this login answer is used only once a
            // session is set.
            service.Answer("manGalvariaLogin", "{\"manGalvariaLogin\":\"token-panel\"}");
            var client = TestSetup.SignedInClient(service, "");
            var module = (IServerModule)new PluginFactory().InvokePluginFactory((IClient)client.Proxy);
            // The module handles notifications asynchronously (async void): wait for the views it adds.
            async Task Notify(int expectedViews)
            {
                module.ReceiveNotification(new TestNotification("melnotro.dxp.portal", 1).Proxy);
                // Polls every 100 ms for up to 50 rounds, about five seconds, until the expected
                // view count is reached; when zero views are expected, the loop does not run.
                for (int i = 0; i < 50 && client.AddedViews.Count < expectedViews; i++)
                    await Task.Delay(100);
                // The extra wait gives a surplus view time to appear, so a duplicate add makes the
                // count assertion fail instead of passing unseen.
                await Task.Delay(200);
            }

            // With no session yet, the notification must not add a view.
            await Notify(0);
            Assert.Empty(client.AddedViews);

            client.Portal.SessionHandle = "gsid-panel";
            await Notify(1);
            // A second notification with the same session must not add the panel again.
            await Notify(1);
            Assert.Single(client.AddedViews);
        }

        [Fact]
        public async Task GalvariaIsAvailableOnlyToASignedInUserTheQuoteServiceGivesAToken()
        {
            using var service = new TestQuoteService();
            service.Answer("manGalvariaLogin", "{\"manGalvariaLogin\":\"token-1\"}");
            var client = TestSetup.SignedInClient(service, "gsid-available");

            Assert.True(await DxpHelper.IsGalvariaFeatureAvailable());
            var login = service.Requests.Single();
            // The login request carries the portal session handle as its gsid variable.
            Assert.Equal("gsid-available", (string)login.Body["variables"]["gsid"]);

            client.Portal.SessionHandle = "";
            // With an empty session no login request is sent, which the final count of two
            // requests confirms.
            Assert.False(await DxpHelper.IsGalvariaFeatureAvailable());

            service.Answer("manGalvariaLogin", "{\"manGalvariaLogin\":null}");
            client.Portal.SessionHandle = "gsid-refused";
            // A null token means the feature is unavailable even when a session exists.
            Assert.False(await DxpHelper.IsGalvariaFeatureAvailable());
            Assert.Equal(2, service.Requests.Count);
        }
    }
}
