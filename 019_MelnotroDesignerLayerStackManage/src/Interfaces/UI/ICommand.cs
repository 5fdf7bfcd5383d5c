/*
 * A reversible editing step: Execute applies it and Rollback undoes it.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    internal interface ICommand {
        void Execute();

        void Rollback();
    }
}
