/*
 * Returns the model type for a datafile type as IModelType, or null otherwise.
 */
using SCH;

namespace SCH
{
    public static class IModelDatafileTypeHelper
    {

        public static IModelType ModelType(this IModelDatafileType modeldatafiletypeIntf)
        {
            return modeldatafiletypeIntf.Internal_ModelType() as IModelType;
        }// ModelType()
    }
}
