namespace Melnotro.Infrastructure.Components
{
  /// <summary>
  /// Defines the type of a component
  /// </summary>
  public enum ComponentType
  {
    //components are using this enum for detecting their own types
    //and set the correct value if own type is manually set for descriptor.

    /// <summary>
    /// Represents an application, which is launched by user. Examples: Melnotro Designer, Melnotro Instance, Vault Explorer.
    /// </summary>
    Application,

    /// <summary>
    /// Represents a logical module. Used as prerequisite for application components. 
    /// </summary>
    Module,

    /// <summary>
    /// Represents a part of a logical module.
    /// </summary>
    Part,
  }
}
