/*
 * Contract that receives the SolidWorks application object through Initialize and returns an
 * assembly document from GetCurrentAssembly.
 */
using Melnotro.Designer.Mechatronic.SolidWorks;

namespace Melnotro.Designer.Mechatronic.SolidWorks
{
    internal interface ISwHostingService
    {
        void Initialize(global::SolidWorks.Interop.sldworks.SldWorks hostApp);
        global::SolidWorks.Interop.sldworks.AssemblyDoc GetCurrentAssembly();
    }
}
