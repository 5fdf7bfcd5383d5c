/*
 * Server kinds distinguished by the plugin: cloud, enterprise, personal cloud.
 */
namespace Melnotro.Designer.Mechatronic.Plugin.DataModel
{
    public enum ServerType
    {
        Cloud,
        Enterprise,
        PersonalCloud
    }
}
