/*
 * Declares a COM dispatch interface for reaching configurators. Callers can read GetCount, list
 * names by index through GetNames, and pass a name to Internal_GetConfigurator, which returns the
 * configurator as a plain object.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DXP;

namespace SCH
{
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IConfiguratorManager
    {
        // Description:  return the interface for the specified configurator name 
        [DispId(508817)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetConfigurator(string argConfiguratorName);
        /// <summary>
        /// Gives the number of configurators, which is the range of indexes for GetNames.
        /// </summary>
        [DispId(508818)]
        int GetCount();
        /// <summary>
        /// Gives the configurator name stored at argIndex.
        /// </summary>
        [DispId(508819)]
        string GetNames(int argIndex);
    }
}
