/*
 * Returns the editor for a model type as IModelEditor, or null otherwise.
 */
using SCH;

namespace SCH
{
    public static class IModelTypeHelper
    {

        public static IModelEditor Editor(this IModelType modeltypeIntf)
        {
            return modeltypeIntf.Internal_Editor() as IModelEditor;
        }// Editor()
    }
}
