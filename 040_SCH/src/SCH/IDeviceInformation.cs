/*
 * Exposes a device's catalogue data to dispatch clients. This covers its ID code, and names and
 * descriptions for the device, family, base part, package, temperature grade, speed grade and
 * option designator. It also gives resource counts and sizes. Most facts come back as strings or
 * ints. Pins and I/O standards are indexed collections, read through a count getter and a hidden
 * index getter that returns object. GetDeviceParameter is a generic lookup keyed by string.
 */
namespace SCH {

    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IDeviceInformation {
        
        /// <summary>
        /// The ID code is an unsigned 32-bit value, the same type that
        /// IDeviceManager.GetDeviceNamesForIdCode and CompareIdCodes take.
        /// </summary>
        [DispId(503379)]
        uint GetIdCode();
        
        [DispId(503380)]
        string GetDeviceName();
        
        [DispId(503381)]
        string GetDeviceDescription();
        
        [DispId(503382)]
        string GetFamilyName();
        
        [DispId(503383)]
        string GetFamilyDescription();
        
        [DispId(503384)]
        string GetLibraryName();
        
        [DispId(503385)]
        string GetVendorPrimitiveLibraryName();
        
        [DispId(503386)]
        string GetBaseName();
        
        [DispId(503387)]
        int GetEquivalentGatesForBase();
        
        [DispId(503388)]
        int GetMaxIOForBase();
        
        [DispId(503389)]
        string GetPackageTypeId();
        
        [DispId(503390)]
        string GetPackageTypeName();
        
        [DispId(503391)]
        string GetPackageTypeDescription();
        
        [DispId(503392)]
        string GetPackageId();
        
        [DispId(503393)]
        string GetPackageName();
        
        [DispId(503394)]
        string GetPackageDescription();
        
        [DispId(503395)]
        string GetPackageDimensions();
        
        /// <summary>
        /// Temperature grade, speed grade and option designator each expose an Id, Name and
        /// Description string, the same triple used for the package and the package type above.
        /// </summary>
        [DispId(503396)]
        string GetTemperatureGradeId();
        
        [DispId(503397)]
        string GetTemperatureGradeName();
        
        [DispId(503398)]
        string GetTemperatureGradeDescription();
        
        [DispId(503399)]
        string GetSpeedGradeId();
        
        [DispId(503400)]
        string GetSpeedGradeName();
        
        [DispId(503401)]
        string GetSpeedGradeDescription();
        
        [DispId(503402)]
        string GetOptionDesignatorId();
        
        [DispId(503403)]
        string GetOptionDesignatorName();
        
        [DispId(503404)]
        string GetOptionDesignatorDescription();
        
        [DispId(503405)]
        string GetBSDLFilename();
        
        /// <summary>
        /// Hidden from IntelliSense and untyped, like every Internal_ getter here; callers cast the
        /// result.
        /// </summary>
        [DispId(503406)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetBSDLEntity();
        
        [DispId(503407)]
        string GetVendorName();
        
        [DispId(503408)]
        int GetInstructionLength();
        
        /// <summary>
        /// Pair with Internal_GetDevicePin to walk the pins; GetDeviceIOCount is a separate figure.
        /// </summary>
        [DispId(503409)]
        int GetDevicePinCount();
        
        [DispId(503410)]
        int GetDeviceIOCount();
        
        [DispId(503411)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDevicePin(int argIndex);
        
        [DispId(503412)]
        string GetDownloadFileExtensions();
        
        [DispId(503413)]
        int GetDSPMultiplierCount();
        
        [DispId(503414)]
        int GetClockManagerCount();
        
        [DispId(503415)]
        int GetMemorySize();
        
        [DispId(503416)]
        bool GetTerminationSupport();
        
        [DispId(503417)]
        int GetGlobalClockCount();
        
        [DispId(503418)]
        int GetConfigMemorySize();
        
        [DispId(503419)]
        int GetDiffPairCount();
        
        [DispId(503420)]
        int GetHighSpeedDiffPairCount();
        
        /// <summary>
        /// Pair with Internal_GetIOStandard to walk the I/O standards; each returned object is
        /// untyped and is cast by the caller.
        /// </summary>
        [DispId(503421)]
        int GetIOStandardCount();
        
        [DispId(503422)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetIOStandard(int argIndex);
        
        [DispId(503423)]
        string GetDeviceDisplayName();
        
        /// <summary>
        /// Looks a value up by parameter name and returns it as a string, so any conversion is left
        /// to the caller.
        /// </summary>
        [DispId(503424)]
        string GetDeviceParameter(string argParameterName);
    }
}
