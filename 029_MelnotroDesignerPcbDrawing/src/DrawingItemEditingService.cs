using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Linq.Expressions;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Handles getting the correct IDrawingItemEditor.
    /// </summary>
    [Export(typeof(IDrawingItemEditorFactory))]
    class DrawingItemEditingService : IDrawingItemEditorFactory
    {
        [Import]
        IComponentCompositionService componentCompositionService;

        public IDrawingItemEditor TryGetItemEditor(DrawingItemEditingData data)
        {
            // The editor that can edit the data (by default: of the data's item type) is used, the one of
            // highest priority first; none gives null.
            IDrawingItemEditor prototype = componentCompositionService.ResolveAll<IDrawingItemEditor>()
                .Where(x => x.CanEdit(data))
                .OrderByDescending(x => (x as DrawingItemEditorBase)?.Priority ?? 0)
                .FirstOrDefault();
            return GetEditorByPrototype(prototype);
        }

        /// <summary>
        /// Creates a copy of the prototype and satisfies its imports.
        /// </summary>
        IDrawingItemEditor GetEditorByPrototype(IDrawingItemEditor prototype)
        {
            if (prototype == null)
                return null;

            Func<IDrawingItemEditor> creator;

            if (!this.creators.TryGetValue(prototype, out creator))
            {
                // Needs a public parameterless constructor. If there is none, GetConstructor
                // returns null and Expression.New throws.
                creator = Expression.Lambda<Func<IDrawingItemEditor>>(Expression.New(prototype.GetType().GetConstructor(new Type[] { }))).Compile();
                this.creators.Add(prototype, creator);
            }

            // The prototype only supplies the type; each call builds a new editor, so no state is
            // shared between edits.
            IDrawingItemEditor drawingItemEditor = creator();

            componentCompositionService.SatisfyImportsOnce(drawingItemEditor);

            return drawingItemEditor;
        }

        /// <summary>
        /// A cache of compiled lambdas that get new instances of IDrawingItemEditor.
        /// </summary>
        readonly Dictionary<IDrawingItemEditor, Func<IDrawingItemEditor>> creators = new Dictionary<IDrawingItemEditor, Func<IDrawingItemEditor>>(); 
    }
}
