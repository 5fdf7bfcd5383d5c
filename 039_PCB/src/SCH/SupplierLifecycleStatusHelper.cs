using System;

namespace SCH
{
  /// <summary>
  /// Maps the lifecycle status number a supplier reports onto TSupplierLifecycleStatusID. No number,
  /// or one the enum does not define, reads as eLifecycleStatus_Unknown.
  /// </summary>
  public static class SupplierLifecycleStatusHelper
  {
    public static TSupplierLifecycleStatusID GetIDFromInt(int? argLifeCycleStatusID)
    {
      if (argLifeCycleStatusID.HasValue && Enum.IsDefined(typeof(TSupplierLifecycleStatusID), argLifeCycleStatusID.Value))
        return (TSupplierLifecycleStatusID)argLifeCycleStatusID.Value;
      return TSupplierLifecycleStatusID.eLifecycleStatus_Unknown;
    }

    /// <summary>
    /// Display name of a status: its enum name without the "eLifecycleStatus_" prefix
    /// (Unknown, New, Production, NRND, EOL, Obsolete).
    /// </summary>
    public static string GetDisplayName(TSupplierLifecycleStatusID argID)
    {
      const string prefix = "eLifecycleStatus_";
      string name = argID.ToString();
      return name.StartsWith(prefix, StringComparison.Ordinal) ? name.Substring(prefix.Length) : name;
    }
  }
}
