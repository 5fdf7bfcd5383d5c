/*
 * Public list of the ways an editing session can end, from save-and-close to an error.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Hosting {
    public enum ExitReason {
        SaveAndClose,
        Cancel,
        WindowClose,
        Error,
    }
}
