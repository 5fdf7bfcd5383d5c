using System.ComponentModel.Composition.Hosting;
using System.IO;
using Melnotro.Designer.Mechatronic.Contracts;
using Xunit;

namespace Melnotro.Designer.Mechatronic.SWPCB.Tests
{
    /// <summary>
    /// The module's MEF catalog, made of the same files it loads from its folder: the product's flags must come as one
    /// export (the change detection imports exactly one), the SOLIDWORKS PCB product's.
    /// </summary>
    public class CatalogTests
    {
        [Fact]
        public void ModuleCatalog_HoldsTheOneSwpcbProductFlags()
        {
            var folder = Path.GetDirectoryName(typeof(MechatronicModule).Assembly.Location);
            var catalog = new AggregateCatalog();
            foreach (var file in new[] { "Core", "Core.Server.Net", "Core.Windows", "Platform", "HostingSW", "SWPCB" })
                catalog.Catalogs.Add(new AssemblyCatalog(Path.Combine(folder, "Melnotro.Designer.Mechatronic." + file + ".dll")));
            using (var container = new CompositionContainer(catalog, true))
            {
                var flags = container.GetExportedValue<IProductSpecificFlags>();

                Assert.True(flags[PSF.NoUILogin]);
            }
        }
    }
}
