using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using SolidWorks.Interop.swconst;
using SolidWorks.StandIn;
using Xunit;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Tests
{
    /// <summary>
    /// A free 3D body's export is kept beside a checksum of its source file's time, hashed by the composed hashing
    /// service: an unchanged source reuses the export and its hash, a changed one is exported again.
    /// </summary>
    public class ComponentExportTests
    {
        [Fact]
        public void Body_export_is_reused_until_its_source_changes()
        {
            var folder = Path.Combine(Path.GetTempPath(), "sw-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var container = new CompositionContainer(new TypeCatalog(typeof(HashingService), typeof(Composition.ComponentCompositionService)));
            container.ComposeExportedValue(container);
            UiFactory.ComponentCompositionServiceInstance = container.GetExportedValue<IComponentCompositionService>();
            try
            {
                var part = new HostDocument(swDocumentTypes_e.swDocPART, Path.Combine(folder, "bracket.SLDPRT"));
                var component = new HostComponent(part, "bracket-1");
                var type = new BoardComponentType { BodyShape = new ComponentBodyShape { ModelData = new Board3dBodyModelData { ModelDisplayName = "bracket" } } };
                var exported = Path.Combine(folder, "bracket.x_t");
                // The host saves the export under the part's document (the stand-in writes no file): one is there.
                File.WriteAllText(exported, "body");
                File.WriteAllText(Path.Combine(folder, "bracket.checksum"), "stale");

                SwComponents.Export3dBodyPart(folder, component, type);
                var first = type.BodyShape.ModelData.ModelFileHash;
                Assert.Equal(1, part.SaveCount);
                Assert.Equal(first, File.ReadAllLines(Path.Combine(folder, "bracket.checksum"))[0]);

                SwComponents.Export3dBodyPart(folder, component, type);
                Assert.Equal(1, part.SaveCount);
                Assert.Equal(first, type.BodyShape.ModelData.ModelFileHash);

                File.SetLastWriteTimeUtc(part.GetPathName(), new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc));
                SwComponents.Export3dBodyPart(folder, component, type);
                Assert.Equal(2, part.SaveCount);
                Assert.NotEqual(first, type.BodyShape.ModelData.ModelFileHash);
                Assert.Equal(exported, type.BodyShape.ModelData.ModelFilePath);
            }
            finally
            {
                UiFactory.ComponentCompositionServiceInstance = null;
                container.Dispose();
                Directory.Delete(folder, true);
            }
        }
    }
}
