/*
 * Supplies a component-model description that is read from resources instead of fixed text. The
 * constructor finds the resource type's static ResourceManager property by reflection. It fails at
 * once with ArgumentException when that property is absent or has another type. The key is kept as
 * the base description value and looked up on every read of Description.
 */
using System;
namespace Melnotro.Data.Dimensional.ComponentModel;

using System.ComponentModel;
using System.Reflection;
using System.Resources;

public class LDescriptionAttribute : DescriptionAttribute
{
    public LDescriptionAttribute(Type resourceType, String resourceKey)
        : base(resourceKey)
    {
        // Both public and non-public static properties are searched, so an internally generated
        // resource class also qualifies.
        var prop = resourceType.GetProperty("ResourceManager", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public);

        if (prop == null || prop.PropertyType != typeof(ResourceManager))
        {
            throw new ArgumentException(
                $"Static ResourceManager property not found in type {resourceType}",
                nameof(resourceType));
        }

        // A null target is passed because the property is static.
        ResourceManager = (ResourceManager)prop.GetValue(null)!;
    }

    protected ResourceManager ResourceManager { get; }

    /// <summary>
    /// DescriptionValue holds the resource key given to the base constructor. GetString looks it up
    /// in the current UI culture each time, and the ! only silences the nullable warning on a
    /// missing key.
    /// </summary>
    public override string Description => this.ResourceManager.GetString(this.DescriptionValue)!;
}
