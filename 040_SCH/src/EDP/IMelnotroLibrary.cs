using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMelnotroLibrary
{
    [DispId(501725)]
    string GetState_Name();

    /// <summary>
    /// Path existence is checked against this library and returns a boolean instead of throwing.
    /// </summary>
    [DispId(501727)]
    bool PathExists(string argPath);

    /// <summary>
    /// Load and save of library data through a stream, called by IMelnotroLibraryHelper (039);
    /// the host's DispIds for these two are not known.
    /// </summary>
    bool LoadData(string argPath, object argStream);

    bool SaveData(string argPath, object argStream);
}
