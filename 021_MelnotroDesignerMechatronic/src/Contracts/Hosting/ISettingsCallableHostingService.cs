/*
 * Lets a caller ask the host whether the default-template usage setting is active.
 */
namespace Melnotro.Designer.Mechatronic.Contracts.Hosting
{
    public interface ISettingsCallableHostingService
    {
        bool IsDefaultTemplateUsageSettingActive();
    }
}
