using System;
using System.Linq;
using System.Threading.Tasks;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.Infrastructure.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Melnotro.ActiveManufacturing.Client.Tests
{
    public class AmfClientTests : IDisposable
    {
        private readonly LocalAmfService service = new LocalAmfService();
        private readonly Guid manufacturerId = Guid.NewGuid();

        private AmfClient Client() => new AmfClient(service.ServiceUri.ToString(), null, null);

        [Fact]
        public async Task Manufacturers_are_listed_from_the_service()
        {
            service.Answers["GET ManufacturerInfos"] = (200, new JObject
            {
                ["value"] = new JArray(new JObject { ["Id"] = manufacturerId, ["Name"] = "Board House", ["DefaultUrl"] = "https://board.example", ["LogoUrl"] = null, ["LibraryId"] = Guid.Empty })
            }.ToString());

            using (var unitOfWork = await Client().BeginUnitOfWork(isReadOnly: true))
            {
                var list = await unitOfWork.ManufacturerInfos.Items.ToListAsync();

                var manufacturer = Assert.Single(list);
                Assert.Equal(manufacturerId, manufacturer.Id);
                Assert.Equal("Board House", manufacturer.Name);
            }
        }

        public void Dispose() => service.Dispose();
    }
}
