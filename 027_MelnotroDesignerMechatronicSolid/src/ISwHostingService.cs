/*
 * Declares a hosting service that is initialized with the host application and then returns the
 * current assembly document.
 */
using Melnotro.Designer.Mechatronic.SolidSDK;
using SolidWorks.Interop.sldworks;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    interface ISwHostingService
    {
        void Initialize(SolidWorksApp hostApp);

        SolidModelDoc CurrentAssemblyDoc();

        AssemblyDoc GetCurrentAssembly();
    }
}
