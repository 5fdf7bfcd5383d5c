/*
 * Saves and loads state as a string; the table commands store SaveState output in Table.Payload.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Table
{
    internal interface IStateManager
    {
        string SaveState();

        void LoadState(string state);

    }
}
