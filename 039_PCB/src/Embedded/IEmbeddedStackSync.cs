/*
 * Exchanges component and plugin data with an embedded stack over late-bound COM dispatch, and
 * every argument and result is a string, int or bool. BeginSync and EndSync take no arguments and
 * return nothing. FPGA components are keyed by a component id string and plugins by name. Plugin
 * instances are keyed by an instance id that PluginInstanceGetId yields from a plugin name and an
 * index. The instance calls that follow then take that id alone.
 */
namespace Embedded
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using EDP;
    
    
    #pragma warning disable 1591
    
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEmbeddedStackSync
    {
        /// <summary>
        /// This has no arguments or result, so whatever it sets up stays with the implementation
        /// rather than being handed to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508747)]
        void BeginSync();
        
        [System.Runtime.InteropServices.DispIdAttribute(508748)]
        void EndSync();
        
        /// <summary>
        /// The hardware id taken here is the same kind of string that FpgaComponentSync and
        /// GetPluginFromHardwareId take.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508749)]
        bool CheckIsSupported(string argHardwareId);
        
        /// <summary>
        /// The component id passed here is the key that both FpgaComponentSet calls below also
        /// take.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508750)]
        bool FpgaComponentSync(string argComponentId, string argName, string argHardwareId);
        
        /// <summary>
        /// All parameters arrive in one string, so how several are separated is set by the format
        /// the implementation expects.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508751)]
        bool FpgaComponentSetParameters(string argComponentId, string argParamString);
        
        [System.Runtime.InteropServices.DispIdAttribute(508752)]
        bool FpgaComponentSetOptionValue(string argComponentId, string argnOptionName, string argValue);
        
        /// <summary>
        /// The whole mask goes in as one int, so a caller sets every bit in a single call rather
        /// than one interrupt at a time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508753)]
        bool FpgaSetInterruptMask(int argMask);
        
        /// <summary>
        /// Plugins are listed by count and index: GetPluginCount pairs with GetPlugin. The name
        /// GetPlugin returns is the key that the following Plugin calls take.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508754)]
        int GetPluginCount();
        
        [System.Runtime.InteropServices.DispIdAttribute(508755)]
        string GetPlugin(int argnIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(508756)]
        string PluginGetCaption(string argPluginName);
        
        [System.Runtime.InteropServices.DispIdAttribute(508757)]
        string PluginGetDescription(string argPluginName);
        
        [System.Runtime.InteropServices.DispIdAttribute(508758)]
        bool PluginIsPeripheral(string argPluginName);
        
        [System.Runtime.InteropServices.DispIdAttribute(508759)]
        string PluginGetHelpFile(string argPluginName);
        
        [System.Runtime.InteropServices.DispIdAttribute(508760)]
        string PluginGetDebugXmlFile(string argPluginName);
        
        /// <summary>
        /// Option values exist at three levels: FPGA component, plugin and plugin instance. Each
        /// level has its own getter or setter keyed by an option name string, and the setters
        /// report success as a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508761)]
        string PluginGetOptionValue(string argPluginName, string argnOptionName);
        
        [System.Runtime.InteropServices.DispIdAttribute(508762)]
        bool PluginSetOptionValue(string argPluginName, string argnOptionName, string argValue);
        
        /// <summary>
        /// Instances are listed per plugin, with PluginGetInstanceCount alongside
        /// PluginInstanceGetId. Every PluginInstance call after these takes only the instance id,
        /// not the plugin name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508763)]
        int PluginGetInstanceCount(string argPluginName);
        
        [System.Runtime.InteropServices.DispIdAttribute(508764)]
        string PluginInstanceGetId(string argPluginName, int argnInstanceIndex);
        
        [System.Runtime.InteropServices.DispIdAttribute(508765)]
        string PluginInstanceGetName(string argnInstanceId);
        
        [System.Runtime.InteropServices.DispIdAttribute(508766)]
        bool PluginInstanceSetName(string argnInstanceId, string argName);
        
        [System.Runtime.InteropServices.DispIdAttribute(508767)]
        string PluginInstanceGetHardwareId(string argnInstanceId);
        
        [System.Runtime.InteropServices.DispIdAttribute(508768)]
        string PluginInstanceGetOptionValue(string argnInstanceId, string argnOptionName);
        
        [System.Runtime.InteropServices.DispIdAttribute(508769)]
        bool PluginInstanceSetOptionValue(string argnInstanceId, string argnOptionName, string argValue);
        
        /// <summary>
        /// Links up form another count-and-index pair. Each result is itself an instance id string
        /// usable with the instance calls above.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508770)]
        int PluginInstanceGetLinksUpCount(string argnInstanceId);
        
        [System.Runtime.InteropServices.DispIdAttribute(508771)]
        string PluginInstanceGetLinkUpInstanceId(string argnInstanceId, int argnIndex);
        
        /// <summary>
        /// This goes the other way, from an instance id back to its plugin name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508772)]
        string PluginInstanceGetPlugin(string argnInstanceId);
        
        /// <summary>
        /// The clock speed comes back as a string, not a number, so the caller parses it before
        /// doing arithmetic.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508773)]
        string GetSwPlatformClockSpeed();
        
        /// <summary>
        /// This checks membership by plugin name and instance id together, instead of walking the
        /// instance count and index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508774)]
        bool PluginHasInstance(string argPluginName, string argInstanceId);
        
        [System.Runtime.InteropServices.DispIdAttribute(508775)]
        string GetPluginFromHardwareId(string argHardwareId);
        
        /// <summary>
        /// The pin mapping calls return values and captions as separate strings. The per-pin pair
        /// further down adds a pin name to the plugin and instance.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508776)]
        string PluginGetPinMappingOptionName(string argPluginName);
        
        [System.Runtime.InteropServices.DispIdAttribute(508777)]
        string PluginGetPinMappingValues(string argPluginName, string argInstanceId);
        
        [System.Runtime.InteropServices.DispIdAttribute(508778)]
        string PluginGetPinMappingCaptions(string argPluginName, string argInstanceId);
        
        [System.Runtime.InteropServices.DispIdAttribute(508779)]
        string PluginGetPinValues(string argPluginName, string argInstanceId, string argPinName);
        
        [System.Runtime.InteropServices.DispIdAttribute(508780)]
        string PluginGetPinCaptions(string argPluginName, string argInstanceId, string argPinName);
    }
}
