/*
 * Wraps an IPCB_Component as an IComponentProxy, and Instance hands back the wrapped component.
 * The constructor is private, so instances come only from FromInstance. The display name is always
 * empty, and the 3D-model-from-library flag is always true.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using PCB;

namespace Melnotro.Designer.Mechatronic.Platform.Board
{
    public class PcbComponentProxy : IComponentProxy
    {
        private readonly IPCB_Component instance;
        public static IComponentProxy FromInstance(IPCB_Component component)
        {
            return new PcbComponentProxy(component);
        }

        private PcbComponentProxy(IPCB_Component component)
        {
            instance = component;
        }

        public object Instance => instance;

        public string GetDisplayName()
        {
            return string.Empty;
        }

        public bool GetIsUses3dModelFromAdLibrary()
        {
            return true;
        }
    }
    
}
