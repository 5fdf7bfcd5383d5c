namespace SCH
{
  public static class IModelTypeManagerHelper
  {
    /// <summary>
    /// No bounds check happens here; argnIndex goes to the manager exactly as given.
    /// </summary>
    public static IModelType ModelTypeAt(this IModelTypeManager modeltypemanagerIntf, int argnIndex)
    {
      IModelType _ModelTypeAt;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _ModelTypeAt = modeltypemanagerIntf.Internal_ModelTypeAt(argnIndex) as IModelType;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _ModelTypeAt;
    }

    public static IModelType ModelTypeFromName(this IModelTypeManager modeltypemanagerIntf, string argName)
    {
      IModelType _ModelTypeFromName;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _ModelTypeFromName = modeltypemanagerIntf.Internal_ModelTypeFromName(argName) as IModelType;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _ModelTypeFromName;
    }

    /// <summary>
    /// ModelTypeFromName and ModelTypeFromServerName both take a string named argName but call
    /// different manager members, so the two are not interchangeable.
    /// </summary>
    public static IModelType ModelTypeFromServerName(this IModelTypeManager modeltypemanagerIntf, string argName)
    {
      IModelType _ModelTypeFromServerName;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _ModelTypeFromServerName = modeltypemanagerIntf.Internal_ModelTypeFromServerName(argName) as IModelType;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _ModelTypeFromServerName;
    }

    public static IModelDatafileType ModelDatafileTypeAt(this IModelTypeManager modeltypemanagerIntf, int argnIndex)
    {
      IModelDatafileType _ModelDatafileTypeAt;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _ModelDatafileTypeAt = modeltypemanagerIntf.Internal_ModelDatafileTypeAt(argnIndex) as IModelDatafileType;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _ModelDatafileTypeAt;
    }

    /// <summary>
    /// The datafile type is found here by the argKind string, whereas ModelDatafileTypeAt finds it
    /// by position.
    /// </summary>
    public static IModelDatafileType ModelDatafileTypeFromKind(this IModelTypeManager modeltypemanagerIntf, string argKind)
    {
      IModelDatafileType _ModelDatafileTypeFromKind;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _ModelDatafileTypeFromKind = modeltypemanagerIntf.Internal_ModelDatafileTypeFromKind(argKind) as IModelDatafileType;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _ModelDatafileTypeFromKind;
    }
  } // of IModelTypeManagerHelper

} // of namespace SCH
