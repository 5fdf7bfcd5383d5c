/*
 * Exported holder for all imported IEditor instances; EditorManager scans them in order and uses
 * the first that accepts an item.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Editors;

[Export]
public class EditorProvider
{
    [ImportingConstructor]
    public EditorProvider([ImportMany] IEnumerable<IEditor> editors)
    {
        Editors = editors;
    }

    public IEnumerable<IEditor> Editors { get; private set; }
}
