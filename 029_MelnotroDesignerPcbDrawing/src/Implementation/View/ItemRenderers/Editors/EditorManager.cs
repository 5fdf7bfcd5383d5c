/*
 * Keeps a stack of active editors for drawing items and routes input and end requests to them.
 * BeginEditing pushes the first provided editor whose CanEdit accepts the item. Mouse and key
 * input go only to the top editor. Ending any editor first cancels every editor pushed after it,
 * and EndRequest fires once per editor removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Editors;

public class EditorManager : IDisposable
{
    private readonly Stack<IEditor> stack = new();

    /// <summary>
    /// Mirrors the stack for membership tests, so an editor that is already active is not pushed
    /// again and ending an inactive editor does nothing.
    /// </summary>
    private readonly HashSet<IEditor> searcher = [];

    [ImportingConstructor]
    public EditorManager()
    {
    }

    public event Action<EditorManager, IEndEditParameters> EndRequest;

    public void Dispose()
    {
        StopEditing();
    }

    public bool CanEdit(ICanEditParameters parameters)
    {
        return this.EditorProvider != null && this.EditorProvider.Editors.Any(editor => editor.CanEdit(parameters));
    }

    public void BeginEditing(IBeginEditParameters parameters)
    {
        ICanEditParameters canEditParameters = new CanEditParameters(parameters.Data, parameters.RenderItem);
        IEditor editor = EditorProvider.Editors.FirstOrDefault(e => e.CanEdit(canEditParameters));
        if (editor == null)
        {
            return;
        }

        StartEdit(editor, parameters);
    }

    public void EndEditing(IEndEditParameters parameters)
    {
        if (CurrentEditor == null)
        {
            return;
        }

        EndEdit(CurrentEditor, parameters);
    }

    public bool OnMouseAction(MouseParameters parameters)
    {
        // Returns false when no editor is active; otherwise it returns whatever the top editor
        // returns.
        return CurrentEditor != null && CurrentEditor.OnMouseAction(parameters);
    }

    public bool OnKeyAction(KeysParameters parameters)
    {
        return CurrentEditor != null && CurrentEditor.OnKeyAction(parameters);
    }

    private void StopEditing()
    {
        // Stack enumeration runs from top to bottom, so Last() is the oldest editor. Ending it
        // cancels every editor above it, then cancels it too.
        if (stack.Any())
        {
            var editor = stack.Last();
            EndEdit(editor, new EndEditParameters(true));
        }
    }

    public IEditor CurrentEditor
    {
        get
        {
            if (!stack.Any())
            {
                return null;
            }

            return stack.Peek();
        }
    }

    [Import] public EditorProvider EditorProvider { get; set; }

    private void StartEdit(IEditor editor, IBeginEditParameters parameters)
    {
        if (searcher.Contains(editor))
            return;

        searcher.Add(editor);
        stack.Push(editor);
        editor.RequestToEnd += Editor_RequestToEnd;
        editor.BeginEdit(parameters);
    }

    private void EndEdit(IEditor editor, IEndEditParameters parameters)
    {
        if (!searcher.Contains(editor))
            return;

        var cancelParameters = new EndEditParameters(true);
        // For example, with A, B and C pushed in that order, ending A cancels C, then cancels B,
        // then ends A with the caller's parameters.
        while (stack.Any() && stack.Peek() != editor)
        {
            EndEdit(cancelParameters);
        }

        EndEdit(parameters);
    }

    private IEditor EndEdit(IEndEditParameters parameters)
    {
        var result = stack.Pop();
        searcher.Remove(result);
        // The editor leaves the set and loses this handler before its own EndEdit runs, so a
        // RequestToEnd it raises from there is not routed back here.
        result.RequestToEnd -= Editor_RequestToEnd;
        result.EndEdit(parameters);
        EndRequest?.Invoke(this, parameters);
        return result;
    }

    private void Editor_RequestToEnd(IEditor editor, IEndEditParameters parameters)
    {
        EndEdit(editor, parameters);
    }
}
