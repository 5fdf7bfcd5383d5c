#nullable disable
using System;
using System.Collections.Generic;

namespace SCH;

/// <summary>
/// Interface Class ISimSupportServerModule
/// </summary>
public static class ISimSupportServerModuleHelper
{
  /// <summary>
  /// Method ISimSupportServerModule.GetSimProfileManager
  /// <para>
  /// uses Return Type <see cref="T:SCH.ISimProfileManager" />
  /// </para>
  /// </summary>
  public static ISimProfileManager GetSimProfileManager(this ISimSupportServerModule simsupportservermoduleIntf)
  {
    // The "as" cast yields null instead of throwing when the host returns nothing or an object of
    // another interface, so callers must check the result for null.
    return simsupportservermoduleIntf.Internal_GetSimProfileManager() as ISimProfileManager;
  }

  /// <summary>
  /// Method ISimSupportServerModule.GetSimProbeManager
  /// <para>
  /// uses Return Type <see cref="T:SCH.ISimProbeManager" />
  /// </para>
  /// </summary>
  public static ISimProbeManager GetSimProbeManager(this ISimSupportServerModule simsupportservermoduleIntf)
  {
    // Returns null rather than throwing if the host object does not implement ISimProbeManager.
    return simsupportservermoduleIntf.Internal_GetSimProbeManager() as ISimProbeManager;
  }

  /// <summary>
  /// Method ISimSupportServerModule.CreateSimImplementationFile
  /// <para>
  /// uses Return Type <see cref="T:SCH.ISimImplementationFile" />
  /// </para>
  /// </summary>
  public static ISimImplementationFile CreateSimImplementationFile(this ISimSupportServerModule simsupportservermoduleIntf)
  {
    // Each call asks the host to create a new implementation file; the cast gives null if the
    // created object is not an ISimImplementationFile.
    return simsupportservermoduleIntf.Internal_CreateSimImplementationFile() as ISimImplementationFile;
  }

  /// <summary>
  /// Method ISimSupportServerModule.CreateSimModelPainter
  /// <para>
  /// uses Return Type <see cref="T:SCH.IBasicSimModelPainterView" />
  /// </para>
  /// </summary>
  public static IBasicSimModelPainterView CreateSimModelPainter(this ISimSupportServerModule simsupportservermoduleIntf)
  {
    // The created painter is exposed only through IBasicSimModelPainterView; a host object lacking
    // that interface comes back as null.
    return simsupportservermoduleIntf.Internal_CreateSimModelPainter() as IBasicSimModelPainterView;
  }

  /// <summary>
  /// Method ISimSupportServerModule.GetSimModelImplementationDocumentByPath
  /// <para>
  /// uses Return Type <see cref="T:SCH.ISimModelImplementationDocument" />
  /// </para>
  /// </summary>
  public static ISimModelImplementationDocument GetSimModelImplementationDocumentByPath(this ISimSupportServerModule simsupportservermoduleIntf, string argPath)
  {
    // The path is passed through unchanged; a document that cannot be found or has the wrong
    // interface surfaces as null, not as an exception.
    return simsupportservermoduleIntf.Internal_GetSimModelImplementationDocumentByPath(argPath) as ISimModelImplementationDocument;
  }
}

/// <summary>
/// Interface Class ISimProfileManager
/// <para>
/// Access from server module : <see cref="M:SCH.ISimSupportServerModule.GetSimProfileManager" />
/// </para>
/// </summary>
public static class ISimProfileManagerHelper
{
  /// <summary>
  /// Method ISimProfileManager.GetProfile
  /// <para>
  /// uses Return Type <see cref="T:SCH.ISimProfile" />
  /// </para>
  /// </summary>
  public static ISimProfile GetProfile(this ISimProfileManager simprofilemanagerIntf, int argIndex)
  {
    // The index is passed straight to the host with no range check here, so out-of-range behaviour
    // is whatever the host does, and a non-profile result becomes null.
    return simprofilemanagerIntf.Internal_GetProfile(argIndex) as ISimProfile;
  }

  /// <summary>
  /// Method ISimProfileManager.GetProfileById
  /// <para>
  /// uses Return Type <see cref="T:SCH.ISimProfile" />
  /// </para>
  /// </summary>
  public static ISimProfile GetProfileById(this ISimProfileManager simprofilemanagerIntf, string argId)
  {
    // Lookup is by the host's profile id string, not by display name; a miss or wrong type returns
    // null.
    return simprofilemanagerIntf.Internal_GetProfileById(argId) as ISimProfile;
  }

  /// <summary>
  /// Method ISimProfileManager.GetActiveProfile
  /// <para>
  /// uses Return Type <see cref="T:SCH.ISimProfile" />
  /// </para>
  /// </summary>
  public static ISimProfile GetActiveProfile(this ISimProfileManager simprofilemanagerIntf)
  {
    // Null when the host reports no active profile or returns an object that is not an
    // ISimProfile.
    return simprofilemanagerIntf.Internal_GetActiveProfile() as ISimProfile;
  }
}

/// <summary>
/// Interface Class ISimProbeProfileData
/// </summary>
public static class ISimProbeProfileDataHelper
{
  /// <summary>
  /// Method ISimProbeProfileData.GetComplexFunction
  /// <para>
  /// uses Return Type TSimComplexFunctionType
  /// </para>
  /// </summary>
  public static TSimComplexFunctionType GetComplexFunction(this ISimProbeProfileData simprobeprofiledataIntf)
  {
    // The host returns a plain integer, and the cast does not check that it names a defined
    // TSimComplexFunctionType member.
    return (TSimComplexFunctionType) simprobeprofiledataIntf.Internal_GetComplexFunction();
  }
}

/// <summary>
/// Interface Class ISimProbe
/// 
/// <para>
/// Access from server module :  <see cref="M:SCH.ISimProbeManager.GetProbe" />
/// </para>
/// </summary>
public static class ISimProbeHelper
{
  /// <summary>
  /// Method ISimProbe.GetProbeType
  /// <para>
  /// uses Return Type TSimProbeType
  /// </para>
  /// </summary>
  public static TSimProbeType GetProbeProbeType(this ISimProbe simprobeIntf)
  {
    // An unchecked integer-to-enum cast, so a value the enum does not define passes through as a
    // numeric enum value.
    return (TSimProbeType) simprobeIntf.Internal_GetProbeProbeType();
  }

  /// <summary>
  /// Method ISimProbe.GetSchProbe
  /// <para>
  /// uses Return Type INetItem
  /// </para>
  /// </summary>
  public static EDP.INetItem GetProbeSchProbe(this ISimProbe simprobeIntf, int argIndex)
  {
    // The result is typed against the EDP netlist interface, not an SCH type; a non-matching
    // object gives null.
    return simprobeIntf.Internal_GetProbeSchProbe(argIndex) as EDP.INetItem;
  }

  /// <summary>
  /// Method ISimProbe.GetDisabledAnalyses
  /// <para>
  /// uses Return Type TSimAnalysisTypeSet
  /// </para>
  /// </summary>
  public static TSimAnalysisTypeSet GetProbeDisabledAnalyses(this ISimProbe simprobeIntf)
  {
    // The host hands back a loosely typed transport set; only bit positions 0 to 10 are read, so
    // with a count of 11 any higher bit the host sets is dropped rather than turned into an
    // undefined TSimAnalysisType value.
    return new TSimAnalysisTypeSet(DXP.SetHelper<TSimAnalysisType>.GetEnumSet(simprobeIntf.Internal_GetProbeDisabledAnalyses(), 11));
  }

  /// <summary>
  /// Method ISimProbe.GetComplexFunction
  /// <para>
  /// uses Return Type TSimComplexFunctionType
  /// </para>
  /// </summary>
  public static TSimComplexFunctionType GetProbeComplexFunction(this ISimProbe simprobeIntf)
  {
    // Same unchecked integer-to-enum conversion as GetComplexFunction on the profile data.
    return (TSimComplexFunctionType) simprobeIntf.Internal_GetProbeComplexFunction();
  }

  /// <summary>
  /// Method ISimProbe.GetProfileData
  /// <para>
  /// uses Return Type ISimProbeProfileData
  /// </para>
  /// </summary>
  public static ISimProbeProfileData GetProbeProfileData(this ISimProbe simprobeIntf, int argIndex)
  {
    // The index selects per-profile data on the host side; the cast yields null on a type
    // mismatch.
    return simprobeIntf.Internal_GetProbeProfileData(argIndex) as ISimProbeProfileData;
  }

  /// <summary>
  /// Typed overload: the enum is sent to the host as its underlying integer, so enum member values
  /// must match the host's numbering.
  /// </summary>
  public static bool GetProbeEnabledForAnalysis(this ISimProbe simprobeIntf, TSimAnalysisType argnalysis)
  {
    // The enum's numeric value is the analysis index the host expects; reordering TSimAnalysisType
    // would silently address a different analysis.
    int i = (int) argnalysis;
    return simprobeIntf.GetProbeEnabledForAnalysis(i);
  }

  /// <summary>
  /// Setter counterpart of GetProbeEnabledForAnalysis, with the same reliance on matching enum
  /// numbering.
  /// </summary>
  public static void SetProbeEnabledForAnalysis(this ISimProbe simprobeIntf, TSimAnalysisType argnalysis, bool argValue)
  {
    int i = (int) argnalysis;
    simprobeIntf.SetProbeEnabledForAnalysis(i, argValue);
  }

  /// <summary>
  /// Method ISimProbe.GetComplexFunctionForProfile
  /// <para>
  /// uses Return Type TSimComplexFunctionType
  /// </para>
  /// </summary>
  public static TSimComplexFunctionType GetComplexFunctionForProfile(this ISimProbe simprobeIntf, string argProfileId)
  {
    return (TSimComplexFunctionType) simprobeIntf.Internal_GetComplexFunctionForProfile(argProfileId);
  }

  /// <summary>
  /// The profile id selects which profile's complex function is written; the enum goes across as
  /// its integer value.
  /// </summary>
  public static void SetComplexFunctionForProfile(this ISimProbe simprobeIntf, string argProfileId, TSimComplexFunctionType argValue)
  {
    int i = (int) argValue;
    simprobeIntf.SetComplexFunctionForProfile(argProfileId, i);
  }
}

/// <summary>
/// Interface Class ISimProbeManager
/// 
/// <para>
/// Access from server module : <see cref="M:SCH.ISimSupportServerModule.GetSimProbeManager" />
/// </para>
/// </summary>
public static class ISimProbeManagerHelper
{
  /// <summary>
  /// Method ISimProbeManager.LoadFromProject
  /// <para>
  /// uses parameter argProject with Interface Type <see cref="T:EDP.IProject" />
  /// </para>
  /// 
  /// </summary>
  public static void LoadFromProject(this ISimProbeManager simprobemanagerIntf, EDP.IProject argProject)
  {
    // The typed project is widened to object because the underlying host call takes an untyped
    // argument; a null project is passed through as null.
    object i = argProject;
    simprobemanagerIntf.LoadFromProject(i);
  }

  /// <summary>
  /// Method ISimProbeManager.GetProbeFromIndex
  /// <para>
  /// uses Return Type ISimProbe
  /// </para>
  /// </summary>
  public static ISimProbe GetProbe(this ISimProbeManager simprobemanagerIntf, int argIndex)
  {
    return simprobemanagerIntf.Internal_GetProbe(argIndex) as ISimProbe;
  }

  /// <summary>
  /// Method ISimProbeManager.GetProbeFromName
  /// <para>
  /// uses Return Type ISimProbe
  /// </para>
  /// </summary>
  public static ISimProbe GetProbeByName(this ISimProbeManager simprobemanagerIntf, string argProbeName)
  {
    return simprobemanagerIntf.Internal_GetProbeByName(argProbeName) as ISimProbe;
  }
}

/// <summary>
/// Value Type SCoordRect
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public class CoordRect : ICoordRect
{
  /// <summary>
  /// Held as a struct copy, so values read from Data are snapshots and editing them does not change
  /// this wrapper until assigned back.
  /// </summary>
  private SCoordRect data;

  /// <summary>
  /// Default Constructor.
  /// </summary>
  public CoordRect()
  {
  }

  /// <summary>
  /// Overloaded Constructor for setting initial values.
  /// </summary>
  /// <param name="argVal">
  /// Initial value of type <see cref="T:SCH.SCoordRect" />
  /// </param>
  public CoordRect(SCoordRect argVal)
  {
    data = argVal;
  }

  /// <summary>
  /// Overloaded Constructor for converting from interface to value.
  /// </summary>
  /// <param name="argVal">
  /// Initial interface reference. Null value will result to default <see cref="T:SCH.SCoordRect" />
  /// </param>
  public CoordRect(ICoordRect argVal)
  {
    // A null source leaves every field at its default, so the rectangle is all zeros rather than
    // throwing.
    if (argVal == null)
      return;
    data.Left = argVal.GetLeft();
    data.Bottom = argVal.GetBottom();
    data.Right = argVal.GetRight();
    data.Top = argVal.GetTop();
    data.X1 = argVal.GetX1();
    data.Y1 = argVal.GetY1();
    data.X2 = argVal.GetX2();
    data.Y2 = argVal.GetY2();
    // The point interface is copied into the struct's value form through a DXP.Point wrapper so no
    // live host reference is kept.
    data.Location1 = new DXP.Point(argVal.GetLocation1()).Data;
    data.Location2 = new DXP.Point(argVal.GetLocation2()).Data;
  }

  /// <summary>
  /// Access to <see cref="T:SCH.SCoordRect" />.
  /// </summary>
  public SCoordRect Data
  {
    get
    {
      return data;
    }
    set
    {
      data = value;
    }
  }

  /// <summary>
  /// Access to member  'Left'. See  <see cref="M:SCH.ICoordRect.GetLeft()" />.
  /// </summary>
  public int Left
  {
    get
    {
      return data.Left;
    }
    set
    {
      data.Left = value;
    }
  }

  /// <summary>
  /// Access to member  'Bottom'. See  <see cref="M:SCH.ICoordRect.GetBottom()" />.
  /// </summary>
  public int Bottom
  {
    get
    {
      return data.Bottom;
    }
    set
    {
      data.Bottom = value;
    }
  }

  /// <summary>
  /// Access to member  'Right'. See  <see cref="M:SCH.ICoordRect.GetRight()" />.
  /// </summary>
  public int Right
  {
    get
    {
      return data.Right;
    }
    set
    {
      data.Right = value;
    }
  }

  /// <summary>
  /// Access to member  'Top'. See  <see cref="M:SCH.ICoordRect.GetTop()" />.
  /// </summary>
  public int Top
  {
    get
    {
      return data.Top;
    }
    set
    {
      data.Top = value;
    }
  }

  /// <summary>
  /// Access to member  'X1'. See  <see cref="M:SCH.ICoordRect.GetX1()" />.
  /// </summary>
  public int X1
  {
    get
    {
      return data.X1;
    }
    set
    {
      data.X1 = value;
    }
  }

  /// <summary>
  /// Access to member  'Y1'. See  <see cref="M:SCH.ICoordRect.GetY1()" />.
  /// </summary>
  public int Y1
  {
    get
    {
      return data.Y1;
    }
    set
    {
      data.Y1 = value;
    }
  }

  /// <summary>
  /// Access to member  'X2'. See  <see cref="M:SCH.ICoordRect.GetX2()" />.
  /// </summary>
  public int X2
  {
    get
    {
      return data.X2;
    }
    set
    {
      data.X2 = value;
    }
  }

  /// <summary>
  /// Access to member  'Y2'. See  <see cref="M:SCH.ICoordRect.GetY2()" />.
  /// </summary>
  public int Y2
  {
    get
    {
      return data.Y2;
    }
    set
    {
      data.Y2 = value;
    }
  }

  /// <summary>
  /// Access to member  'Location1'. See  <see cref="M:SCH.ICoordRect.GetLocation1()" />.
  /// </summary>
  public DXP.SPoint Location1
  {
    get
    {
      return data.Location1;
    }
    set
    {
      data.Location1 = value;
    }
  }

  /// <summary>
  /// Access to member  'Location2'. See  <see cref="M:SCH.ICoordRect.GetLocation2()" />.
  /// </summary>
  public DXP.SPoint Location2
  {
    get
    {
      return data.Location2;
    }
    set
    {
      data.Location2 = value;
    }
  }

  /// <summary>
  /// Retrieve the value of 'Left'. See  <see cref="T:SCH.ICoordRect" />.
  /// </summary>
  public int GetLeft()
  {
    return data.Left;
  }

  /// <summary>
  /// Retrieve the value of 'Bottom'. See  <see cref="T:SCH.ICoordRect" />.
  /// </summary>
  public int GetBottom()
  {
    return data.Bottom;
  }

  /// <summary>
  /// Retrieve the value of 'Right'. See  <see cref="T:SCH.ICoordRect" />.
  /// </summary>
  public int GetRight()
  {
    return data.Right;
  }

  /// <summary>
  /// Retrieve the value of 'Top'. See  <see cref="T:SCH.ICoordRect" />.
  /// </summary>
  public int GetTop()
  {
    return data.Top;
  }

  /// <summary>
  /// Retrieve the value of 'X1'. See  <see cref="T:SCH.ICoordRect" />.
  /// </summary>
  public int GetX1()
  {
    return data.X1;
  }

  /// <summary>
  /// Retrieve the value of 'Y1'. See  <see cref="T:SCH.ICoordRect" />.
  /// </summary>
  public int GetY1()
  {
    return data.Y1;
  }

  /// <summary>
  /// Retrieve the value of 'X2'. See  <see cref="T:SCH.ICoordRect" />.
  /// </summary>
  public int GetX2()
  {
    return data.X2;
  }

  /// <summary>
  /// Retrieve the value of 'Y2'. See  <see cref="T:SCH.ICoordRect" />.
  /// </summary>
  public int GetY2()
  {
    return data.Y2;
  }

  /// <summary>
  /// Retrieve the Interface 'Location1', of Type <see cref="T:DXP.IPoint" />
  /// See <see cref="T:SCH.ICoordRect" />.
  /// </summary>
  public DXP.IPoint GetLocation1()
  {
    // Each call builds a new point object from the stored value, so changes to the returned point
    // do not flow back into this rectangle.
    return new DXP.Point(data.Location1);
  }

  /// <summary>
  /// Retrieve the Interface 'Location2', of Type <see cref="T:DXP.IPoint" />
  /// See <see cref="T:SCH.ICoordRect" />.
  /// </summary>
  public DXP.IPoint GetLocation2()
  {
    return new DXP.Point(data.Location2);
  }
}

/// <summary>
/// Value Type SDeviceCachedInformation
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public class DeviceCachedInformation : IDeviceCachedInformation
{
  /// <summary>
  /// Kept as a value copy; reading Data returns a copy of the struct.
  /// </summary>
  private SDeviceCachedInformation data;

  /// <summary>
  /// Default Constructor.
  /// </summary>
  public DeviceCachedInformation()
  {
  }

  /// <summary>
  /// Overloaded Constructor for setting initial values.
  /// </summary>
  /// <param name="argVal">
  /// Initial value of type <see cref="T:SCH.SDeviceCachedInformation" />
  /// </param>
  public DeviceCachedInformation(SDeviceCachedInformation argVal)
  {
    data = argVal;
  }

  /// <summary>
  /// Overloaded Constructor for converting from interface to value.
  /// </summary>
  /// <param name="argVal">
  /// Initial interface reference. Null value will result to default <see cref="T:SCH.SDeviceCachedInformation" />
  /// </param>
  public DeviceCachedInformation(IDeviceCachedInformation argVal)
  {
    // With a null source all strings stay null and both id codes stay 0.
    if (argVal == null)
      return;
    data.NexusPath = argVal.GetNexusPath();
    data.Vendor = argVal.GetVendor();
    data.Family = argVal.GetFamily();
    data.DeviceName = argVal.GetDeviceName();
    data.DisplayName = argVal.GetDisplayName();
    data.DeviceType = argVal.GetDeviceType();
    data.IdCode = argVal.GetIdCode();
    data.MaskedIdCode = argVal.GetMaskedIdCode();
    data.BaseName = argVal.GetBaseName();
    data.PackageName = argVal.GetPackageName();
  }

  /// <summary>
  /// Access to <see cref="T:SCH.SDeviceCachedInformation" />.
  /// </summary>
  public SDeviceCachedInformation Data
  {
    get
    {
      return data;
    }
    set
    {
      data = value;
    }
  }

  /// <summary>
  /// Access to member  'NexusPath'. See  <see cref="M:SCH.IDeviceCachedInformation.GetNexusPath()" />.
  /// </summary>
  public string NexusPath
  {
    get
    {
      return data.NexusPath;
    }
    set
    {
      data.NexusPath = value;
    }
  }

  /// <summary>
  /// Access to member  'Vendor'. See  <see cref="M:SCH.IDeviceCachedInformation.GetVendor()" />.
  /// </summary>
  public string Vendor
  {
    get
    {
      return data.Vendor;
    }
    set
    {
      data.Vendor = value;
    }
  }

  /// <summary>
  /// Access to member  'Family'. See  <see cref="M:SCH.IDeviceCachedInformation.GetFamily()" />.
  /// </summary>
  public string Family
  {
    get
    {
      return data.Family;
    }
    set
    {
      data.Family = value;
    }
  }

  /// <summary>
  /// Access to member  'DeviceName'. See  <see cref="M:SCH.IDeviceCachedInformation.GetDeviceName()" />.
  /// </summary>
  public string DeviceName
  {
    get
    {
      return data.DeviceName;
    }
    set
    {
      data.DeviceName = value;
    }
  }

  /// <summary>
  /// Access to member  'DisplayName'. See  <see cref="M:SCH.IDeviceCachedInformation.GetDisplayName()" />.
  /// </summary>
  public string DisplayName
  {
    get
    {
      return data.DisplayName;
    }
    set
    {
      data.DisplayName = value;
    }
  }

  /// <summary>
  /// Access to member  'DeviceType'. See  <see cref="M:SCH.IDeviceCachedInformation.GetDeviceType()" />.
  /// </summary>
  public string DeviceType
  {
    get
    {
      return data.DeviceType;
    }
    set
    {
      data.DeviceType = value;
    }
  }

  /// <summary>
  /// Access to member  'IdCode'. See  <see cref="M:SCH.IDeviceCachedInformation.GetIdCode()" />.
  /// </summary>
  public uint IdCode
  {
    get
    {
      return data.IdCode;
    }
    set
    {
      data.IdCode = value;
    }
  }

  /// <summary>
  /// Access to member  'MaskedIdCode'. See  <see cref="M:SCH.IDeviceCachedInformation.GetMaskedIdCode()" />.
  /// </summary>
  public uint MaskedIdCode
  {
    get
    {
      return data.MaskedIdCode;
    }
    set
    {
      data.MaskedIdCode = value;
    }
  }

  /// <summary>
  /// Access to member  'BaseName'. See  <see cref="M:SCH.IDeviceCachedInformation.GetBaseName()" />.
  /// </summary>
  public string BaseName
  {
    get
    {
      return data.BaseName;
    }
    set
    {
      data.BaseName = value;
    }
  }

  /// <summary>
  /// Access to member  'PackageName'. See  <see cref="M:SCH.IDeviceCachedInformation.GetPackageName()" />.
  /// </summary>
  public string PackageName
  {
    get
    {
      return data.PackageName;
    }
    set
    {
      data.PackageName = value;
    }
  }

  /// <summary>
  /// Retrieve the value of 'NexusPath'. See  <see cref="T:SCH.IDeviceCachedInformation" />.
  /// </summary>
  public string GetNexusPath()
  {
    return data.NexusPath;
  }

  /// <summary>
  /// Retrieve the value of 'Vendor'. See  <see cref="T:SCH.IDeviceCachedInformation" />.
  /// </summary>
  public string GetVendor()
  {
    return data.Vendor;
  }

  /// <summary>
  /// Retrieve the value of 'Family'. See  <see cref="T:SCH.IDeviceCachedInformation" />.
  /// </summary>
  public string GetFamily()
  {
    return data.Family;
  }

  /// <summary>
  /// Retrieve the value of 'DeviceName'. See  <see cref="T:SCH.IDeviceCachedInformation" />.
  /// </summary>
  public string GetDeviceName()
  {
    return data.DeviceName;
  }

  /// <summary>
  /// Retrieve the value of 'DisplayName'. See  <see cref="T:SCH.IDeviceCachedInformation" />.
  /// </summary>
  public string GetDisplayName()
  {
    return data.DisplayName;
  }

  /// <summary>
  /// Retrieve the value of 'DeviceType'. See  <see cref="T:SCH.IDeviceCachedInformation" />.
  /// </summary>
  public string GetDeviceType()
  {
    return data.DeviceType;
  }

  /// <summary>
  /// Retrieve the value of 'IdCode'. See  <see cref="T:SCH.IDeviceCachedInformation" />.
  /// </summary>
  public uint GetIdCode()
  {
    return data.IdCode;
  }

  /// <summary>
  /// Retrieve the value of 'MaskedIdCode'. See  <see cref="T:SCH.IDeviceCachedInformation" />.
  /// </summary>
  public uint GetMaskedIdCode()
  {
    return data.MaskedIdCode;
  }

  /// <summary>
  /// Retrieve the value of 'BaseName'. See  <see cref="T:SCH.IDeviceCachedInformation" />.
  /// </summary>
  public string GetBaseName()
  {
    return data.BaseName;
  }

  /// <summary>
  /// Retrieve the value of 'PackageName'. See  <see cref="T:SCH.IDeviceCachedInformation" />.
  /// </summary>
  public string GetPackageName()
  {
    return data.PackageName;
  }
}

/// <summary>
/// Value Type SCoord
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public class Coord : ICoord
{
  /// <summary>
  /// Value copy of the coordinate; Data returns a snapshot.
  /// </summary>
  private SCoord data;

  /// <summary>
  /// Default Constructor.
  /// </summary>
  public Coord()
  {
  }

  /// <summary>
  /// Overloaded Constructor for setting initial values.
  /// </summary>
  /// <param name="argVal">
  /// Initial value of type <see cref="T:SCH.SCoord" />
  /// </param>
  public Coord(SCoord argVal)
  {
    data = argVal;
  }

  /// <summary>
  /// Overloaded Constructor for converting from interface to value.
  /// </summary>
  /// <param name="argVal">
  /// Initial interface reference. Null value will result to default <see cref="T:SCH.SCoord" />
  /// </param>
  public Coord(ICoord argVal)
  {
    // A null source leaves X and Y at 0.0.
    if (argVal == null)
      return;
    data.X = argVal.GetX();
    data.Y = argVal.GetY();
  }

  /// <summary>
  /// Access to <see cref="T:SCH.SCoord" />.
  /// </summary>
  public SCoord Data
  {
    get
    {
      return data;
    }
    set
    {
      data = value;
    }
  }

  /// <summary>
  /// Access to member  'X'. See  <see cref="M:SCH.ICoord.GetX()" />.
  /// </summary>
  public double X
  {
    get
    {
      return data.X;
    }
    set
    {
      data.X = value;
    }
  }

  /// <summary>
  /// Access to member  'Y'. See  <see cref="M:SCH.ICoord.GetY()" />.
  /// </summary>
  public double Y
  {
    get
    {
      return data.Y;
    }
    set
    {
      data.Y = value;
    }
  }

  /// <summary>
  /// Retrieve the value of 'X'. See  <see cref="T:SCH.ICoord" />.
  /// </summary>
  public double GetX()
  {
    return data.X;
  }

  /// <summary>
  /// Retrieve the value of 'Y'. See  <see cref="T:SCH.ICoord" />.
  /// </summary>
  public double GetY()
  {
    return data.Y;
  }
}

/// <summary>
/// Value Type TObjectSet
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public sealed class TObjectSet : HashSet<TObjectId>
{
  /// <summary>
  /// Duplicate values in the argument list collapse to one entry because the base type is a hash
  /// set.
  /// </summary>
  public TObjectSet(params TObjectId[] values)
  {
    for (int index = 0; index < values.Length; ++index)
      Add(values[index]);
  }

  /// <summary>
  /// Default Constructor.
  /// </summary>
  public TObjectSet()
  {
  }

  /// <summary>
  /// Overloaded Constructor for initializing from another hash set.
  /// </summary>
  /// <param name="set">
  /// </param>
  public TObjectSet(HashSet<TObjectId> set)
    : base((IEnumerable<TObjectId>) set)
  {
  }
}

/// <summary>
/// Value Type TSupplierSearchFilterSet
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public sealed class TSupplierSearchFilterSet : HashSet<TSupplierSearchFilter>
{
  public TSupplierSearchFilterSet(params TSupplierSearchFilter[] values)
  {
    for (int index = 0; index < values.Length; ++index)
      Add(values[index]);
  }

  /// <summary>
  /// Default Constructor.
  /// </summary>
  public TSupplierSearchFilterSet()
  {
  }

  /// <summary>
  /// Overloaded Constructor for initializing from another hash set.
  /// </summary>
  /// <param name="set">
  /// </param>
  public TSupplierSearchFilterSet(HashSet<TSupplierSearchFilter> set)
    : base((IEnumerable<TSupplierSearchFilter>) set)
  {
  }
}

/// <summary>
/// Value Type TSkipOptionSet
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public sealed class TSkipOptionSet : HashSet<TSkipOption>
{
  public TSkipOptionSet(params TSkipOption[] values)
  {
    for (int index = 0; index < values.Length; ++index)
      Add(values[index]);
  }

  /// <summary>
  /// Default Constructor.
  /// </summary>
  public TSkipOptionSet()
  {
  }

  /// <summary>
  /// Overloaded Constructor for initializing from another hash set.
  /// </summary>
  /// <param name="set">
  /// </param>
  public TSkipOptionSet(HashSet<TSkipOption> set)
    : base((IEnumerable<TSkipOption>) set)
  {
  }
}

/// <summary>
/// Value Type TVendorCategorySet
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public sealed class TVendorCategorySet : HashSet<TVendorCategory>
{
  public TVendorCategorySet(params TVendorCategory[] values)
  {
    for (int index = 0; index < values.Length; ++index)
      Add(values[index]);
  }

  /// <summary>
  /// Default Constructor.
  /// </summary>
  public TVendorCategorySet()
  {
  }

  /// <summary>
  /// Overloaded Constructor for initializing from another hash set.
  /// </summary>
  /// <param name="set">
  /// </param>
  public TVendorCategorySet(HashSet<TVendorCategory> set)
    : base((IEnumerable<TVendorCategory>) set)
  {
  }
}

/// <summary>
/// Value Type TDynamicDataParameterSet
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public sealed class TDynamicDataParameterSet : HashSet<TDynamicDataParameter>
{
  public TDynamicDataParameterSet(params TDynamicDataParameter[] values)
  {
    for (int index = 0; index < values.Length; ++index)
      Add(values[index]);
  }

  /// <summary>
  /// Default Constructor.
  /// </summary>
  public TDynamicDataParameterSet()
  {
  }

  /// <summary>
  /// Overloaded Constructor for initializing from another hash set.
  /// </summary>
  /// <param name="set">
  /// </param>
  public TDynamicDataParameterSet(HashSet<TDynamicDataParameter> set)
    : base((IEnumerable<TDynamicDataParameter>) set)
  {
  }
}

/// <summary>
/// Value Type TSupplierIncludeOptionSet
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public sealed class TSupplierIncludeOptionSet : HashSet<TSupplierIncludeOption>
{
  public TSupplierIncludeOptionSet(params TSupplierIncludeOption[] values)
  {
    for (int index = 0; index < values.Length; ++index)
      Add(values[index]);
  }

  /// <summary>
  /// Default Constructor.
  /// </summary>
  public TSupplierIncludeOptionSet()
  {
  }

  /// <summary>
  /// Overloaded Constructor for initializing from another hash set.
  /// </summary>
  /// <param name="set">
  /// </param>
  public TSupplierIncludeOptionSet(HashSet<TSupplierIncludeOption> set)
    : base((IEnumerable<TSupplierIncludeOption>) set)
  {
  }
}

/// <summary>
/// Value Type TSimAnalysisTypeSet
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public sealed class TSimAnalysisTypeSet : HashSet<TSimAnalysisType>
{
  public TSimAnalysisTypeSet(params TSimAnalysisType[] values)
  {
    for (int index = 0; index < values.Length; ++index)
      Add(values[index]);
  }

  /// <summary>
  /// Default Constructor.
  /// </summary>
  public TSimAnalysisTypeSet()
  {
  }

  /// <summary>
  /// Overloaded Constructor for initializing from another hash set.
  /// </summary>
  /// <param name="set">
  /// </param>
  public TSimAnalysisTypeSet(HashSet<TSimAnalysisType> set)
    : base((IEnumerable<TSimAnalysisType>) set)
  {
  }
}
