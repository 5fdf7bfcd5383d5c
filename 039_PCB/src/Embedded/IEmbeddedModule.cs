/*
 * Offers one late-bound dispatch call, DispId 508843, that compiles a design from a server
 * document and a project, both passed untyped, and reports success as a bool.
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
    public interface IEmbeddedModule
    {
        [System.Runtime.InteropServices.DispIdAttribute(508843)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool CompileAGUIDesign(object argServerDocument, object argProject);
    }
}
