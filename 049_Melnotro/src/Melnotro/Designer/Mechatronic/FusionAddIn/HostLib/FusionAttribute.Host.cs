namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  /// <summary>
  /// An attribute of a host object, read through the handle it owns.
  /// </summary>
  public partial class FusionAttribute
  {
    internal FusionAttribute(global::AttributeHandle attribute)
    {
      m_attribute = attribute;
    }

    public string GroupName => m_attribute.Attribute.GroupName;

    public string Name => m_attribute.Attribute.Name;

    public string Value => m_attribute.Attribute.Value;
  }
}
