/*
 * Exposes a late-bound COM interface that takes FPGA component data and answers queries about
 * plugins and their instances, all keyed by string ids. Each member has an explicit DispId, and
 * dispatch calls bind by that number, so renumbering or reusing one breaks the link to the
 * implementing object. Plugins are reached by count and index through GetPluginCount and
 * GetPlugin, then instances through PluginGetInstanceCount and PluginInstanceGetId; the returned
 * instance id is what every PluginInstance* member takes. The declaration itself imposes no call
 * order, so any rule such as BeginSync before EndSync can only come from the implementation.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace Embedded
{
    /// <summary>
    /// Every interface in these files carries this same GUID and is declared IDispatch-only, so
    /// members are reached through Invoke by DispId rather than by vtable slot.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEmbeddedStackSync
    {
        [DispId(508747)]
        void BeginSync();

        [DispId(508748)]
        void EndSync();

        /// <summary>
        /// Returns only a bool for a hardware id; GetPluginFromHardwareId takes the same kind of
        /// argument but returns a string.
        /// </summary>
        [DispId(508749)]
        bool CheckIsSupported(
            string argHardwareId);

        /// <summary>
        /// Each Fpga* component member takes the component id first and reports through a bool, so
        /// that id ties the sync, parameter and option calls to one component.
        /// </summary>
        [DispId(508750)]
        bool FpgaComponentSync(
            string argComponentId,
            string argName,
            string argHardwareId);

        [DispId(508751)]
        bool FpgaComponentSetParameters(
            string argComponentId,
            string argParamString);

        [DispId(508752)]
        bool FpgaComponentSetOptionValue(
            string argComponentId,
            string argnOptionName,
            string argValue);

        /// <summary>
        /// The mask is a signed int here, while IInterruptManager returns uint masks, so a value
        /// with the top bit set changes sign between them: 0x80000000 reads as 2147483648 there and
        /// -2147483648 here.
        /// </summary>
        [DispId(508753)]
        bool FpgaSetInterruptMask(
            int argMask);

        /// <summary>
        /// The count bounds the int index passed to GetPlugin, whose string result is the
        /// argPluginName the Plugin* members take.
        /// </summary>
        [DispId(508754)]
        int GetPluginCount();

        [DispId(508755)]
        string GetPlugin(
            int argnIndex);

        [DispId(508756)]
        string PluginGetCaption(
            string argPluginName);

        [DispId(508757)]
        string PluginGetDescription(
            string argPluginName);

        [DispId(508758)]
        bool PluginIsPeripheral(
            string argPluginName);

        [DispId(508759)]
        string PluginGetHelpFile(
            string argPluginName);

        [DispId(508760)]
        string PluginGetDebugXmlFile(
            string argPluginName);

        [DispId(508761)]
        string PluginGetOptionValue(
            string argPluginName,
            string argnOptionName);

        [DispId(508762)]
        bool PluginSetOptionValue(
            string argPluginName,
            string argnOptionName,
            string argValue);

        /// <summary>
        /// Same count-and-index pattern: this count bounds argnInstanceIndex of
        /// PluginInstanceGetId, whose result is an instance id.
        /// </summary>
        [DispId(508763)]
        int PluginGetInstanceCount(
            string argPluginName);

        [DispId(508764)]
        string PluginInstanceGetId(
            string argPluginName,
            int argnInstanceIndex);

        [DispId(508765)]
        string PluginInstanceGetName(
            string argnInstanceId);

        [DispId(508766)]
        bool PluginInstanceSetName(
            string argnInstanceId,
            string argName);

        [DispId(508767)]
        string PluginInstanceGetHardwareId(
            string argnInstanceId);

        [DispId(508768)]
        string PluginInstanceGetOptionValue(
            string argnInstanceId,
            string argnOptionName);

        [DispId(508769)]
        bool PluginInstanceSetOptionValue(
            string argnInstanceId,
            string argnOptionName,
            string argValue);

        /// <summary>
        /// The link count bounds argnIndex of PluginInstanceGetLinkUpInstanceId, whose result is
        /// again an instance id usable with the other PluginInstance* members.
        /// </summary>
        [DispId(508770)]
        int PluginInstanceGetLinksUpCount(
            string argnInstanceId);

        [DispId(508771)]
        string PluginInstanceGetLinkUpInstanceId(
            string argnInstanceId,
            int argnIndex);

        [DispId(508772)]
        string PluginInstanceGetPlugin(
            string argnInstanceId);

        [DispId(508773)]
        string GetSwPlatformClockSpeed();

        [DispId(508774)]
        bool PluginHasInstance(
            string argPluginName,
            string argInstanceId);

        [DispId(508775)]
        string GetPluginFromHardwareId(
            string argHardwareId);

        /// <summary>
        /// The pin-mapping members return plain strings; any list structure inside those strings is
        /// not fixed by this declaration.
        /// </summary>
        [DispId(508776)]
        string PluginGetPinMappingOptionName(
            string argPluginName);

        [DispId(508777)]
        string PluginGetPinMappingValues(
            string argPluginName,
            string argInstanceId);

        [DispId(508778)]
        string PluginGetPinMappingCaptions(
            string argPluginName,
            string argInstanceId);

        [DispId(508779)]
        string PluginGetPinValues(
            string argPluginName,
            string argInstanceId,
            string argPinName);

        [DispId(508780)]
        string PluginGetPinCaptions(
            string argPluginName,
            string argInstanceId,
            string argPinName);
    }
    
}
