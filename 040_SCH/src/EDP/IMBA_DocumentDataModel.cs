/*
 * Document-level data model that keeps super-assemblies under string ids and holds the measurement
 * system as an int code.
 */
using DXP;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA_DocumentDataModel : IMBA_CoreObjectDataModel
  {
    /// <summary>
    /// Registers a super-assembly under argUniqueID; RemoveSuperAssembly takes that same string id.
    /// </summary>
    [DispId(525645)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddSuperAssembly(string argUniqueID, Object argSuperAss);
    [DispId(525655)]
    void RemoveSuperAssembly(string argSuperAssID);
    [DispId(525630)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_GetSuperAssemblies();
    /// <summary>
    /// The measurement system is read and written as the same bare int code.
    /// </summary>
    [DispId(525661)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetMeasurementSystem();
    [DispId(525634)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetMeasurementSystem(int argMeasurementSystem);
  }
}
