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
            launcher.LaunchCommand("ShowGalvariaPanel", ref parameters, null);
            launcher.LaunchCommand("ShowGalvariaPanel", ref parameters, null);

            Assert.Contains("Galvaria", client.GuiManager.VisiblePanels);
            Assert.Equal(1, client.GuiManager.ShowCalls);
        }

        [Fact]
        public async Task GalvariaIsAvailableOnlyToASignedInUserTheQuoteServiceGivesAToken()
        {
            using var service = new TestQuoteService();
            service.Answer("manGalvariaLogin", "{\"manGalvariaLogin\":\"token-1\"}");
            var client = TestSetup.SignedInClient(service, "gsid-available");

            Assert.True(await DxpHelper.IsGalvariaFeatureAvailable());
            var login = service.Requests.Single();
            Assert.Equal("gsid-available", (string)login.Body["variables"]["gsid"]);

            client.Portal.SessionHandle = "";
            Assert.False(await DxpHelper.IsGalvariaFeatureAvailable());

            service.Answer("manGalvariaLogin", "{\"manGalvariaLogin\":null}");
            client.Portal.SessionHandle = "gsid-refused";
            Assert.False(await DxpHelper.IsGalvariaFeatureAvailable());
            Assert.Equal(2, service.Requests.Count);
        }
    }
}
