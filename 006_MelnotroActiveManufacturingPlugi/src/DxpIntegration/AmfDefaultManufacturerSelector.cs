// Written for this part (no file held it): the default manufacturer of the panel, registered by
// ActiveManufacturingModuleComponent for 001's IAmfDefaultManufacturerSelector; it is a host option of the
// module (server "ActiveManufacturing", section "Manufacturer", values "Id" and "Name").
namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    using System;

    using DXP;

    using Melnotro.ActiveManufacturing.Manufacturers;

    internal class AmfDefaultManufacturerSelector : IAmfDefaultManufacturerSelector
    {
        public const string ManufacturerSection = "Manufacturer";

        private readonly AmfDxpModule dxpModule;

        public AmfDefaultManufacturerSelector(AmfDxpModule dxpModule)
        {
            this.dxpModule = dxpModule;
        }

        public Guid? ManufacturerId => Guid.TryParse(Read("Id"), out var id) ? id : null;

        public string ManufacturerName => Read("Name");

        private string Read(string name)
        {
            var value = dxpModule.Client.GetOptionsManager()?.GetOptionsReader(AmfDxpModule.ServerModuleName, null)?.ReadString(ManufacturerSection, name, null);
            return string.IsNullOrEmpty(value) ? null : value;
        }
    }
}
