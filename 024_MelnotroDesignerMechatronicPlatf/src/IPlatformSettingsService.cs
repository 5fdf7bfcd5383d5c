/*
 * Settings service for the host application that adds three export flags: component parameters,
 * copper, and top-and-bottom copper only.
 */
namespace Melnotro.Designer.Mechatronic.Platform
{
    using Contracts;

    public interface IPlatformSettingsService : ISettingsService, IApplicationSpecific
    {
        bool ExportComponentParameters { get; set; }

        bool ExportCopper { get; set; }

        bool ExportTopAndBottomCopperOnly { get; set; }
    }
}
