/*
 * Sets up memory configuration for components and embedded projects over late-bound COM dispatch.
 * Most members take plain object arguments, so nothing checks before the call what a component,
 * project or processor object must be. Only GetToolchainNameFromSchLibRef and IsDefinedSchLibRef
 * work from strings and stay visible to the editor; every other member is marked hidden.
 */
namespace Embedded
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using EDP;
    
    
    #pragma warning disable 1591
    
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IEmbeddedMemoryManager
    {
        /// <summary>
        /// This takes the component and an int target and reports success as a bool.
        /// Internal_CreateEmbeddedMemories below takes the same kind of int target.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508620)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ConfigureComponent(object argComponent, int argTarget);
        
        [System.Runtime.InteropServices.DispIdAttribute(508621)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void ConfigureEmbeddedProject(object argComponent);
        
        /// <summary>
        /// The memories come back as an untyped object for the caller to cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508622)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateEmbeddedMemories(int argTarget);
        
        /// <summary>
        /// This query takes the same project argument as EraseEmbeddedProjectMemoryConfiguration
        /// below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508623)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool EmbeddedProjectHasExistingMemoryConfiguration(object argEmbeddedProject);
        
        [System.Runtime.InteropServices.DispIdAttribute(508624)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void EraseEmbeddedProjectMemoryConfiguration(object argEmbeddedProject);
        
        /// <summary>
        /// The toolchain name can come from a project object here or from a schematic library
        /// reference string in the next member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508625)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string GetToolchainNameFromEmbeddedProject(object argEmbeddedProject);
        
        [System.Runtime.InteropServices.DispIdAttribute(508626)]
        string GetToolchainNameFromSchLibRef(string argSchLibRef);
        
        [System.Runtime.InteropServices.DispIdAttribute(508627)]
        bool IsDefinedSchLibRef(string argLibRef);
        
        [System.Runtime.InteropServices.DispIdAttribute(508628)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void UpdateComponentBuses(object argProcessor);
        
        [System.Runtime.InteropServices.DispIdAttribute(508629)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AutoConfigureOpenBusProcessor(object argProcessor);
    }
}
