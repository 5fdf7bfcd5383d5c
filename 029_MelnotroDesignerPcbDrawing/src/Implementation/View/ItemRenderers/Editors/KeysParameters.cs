/*
 * Key input passed to the active editor: the WPF key that changed and whether it is now pressed.
 */
using System.Windows.Input;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Editors;

public class KeysParameters
{
    public KeysParameters(Key key, bool pressed)
    {
        Key = key;
        Pressed = pressed;
    }

    public Key Key { get; }

    public bool Pressed { get; }
}
