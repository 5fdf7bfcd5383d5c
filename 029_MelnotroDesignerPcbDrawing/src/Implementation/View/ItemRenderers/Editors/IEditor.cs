/*
 * Contract for an edit session: CanEdit, BeginEdit, then mouse and key handling, each returning a
 * bool, and finally EndEdit.
 */
using System;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Editors
{
    public interface IEditor
    {
        /// <summary>
        /// Lets the editor ask its host to end the session, passing IEndEditParameters such as
        /// ForceCancel.
        /// </summary>
        event Action<IEditor, IEndEditParameters> RequestToEnd;

        bool CanEdit(ICanEditParameters editing);

        bool BeginEdit(IBeginEditParameters parameters);

        bool EndEdit(IEndEditParameters parameters);

        bool OnMouseAction(MouseParameters parameters);

        bool OnKeyAction(KeysParameters parameters);
    }
}
