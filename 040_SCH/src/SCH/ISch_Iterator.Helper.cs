/*
 * Typed iterator setup and traversal. The object-set filter is converted to a TransportSet mask,
 * and the iteration depth is sent as an int. FirstSchObject and NextSchObject cast each returned
 * object to ISch_BasicContainer.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_IteratorHelper
    {
        public static  void AddFilter_ObjectSet(this ISch_Iterator sch_iteratorIntf, TObjectSet argObjectSet)
        {
          // This is the same set-to-mask conversion as
          // ISch_DocumentHelper.CountContextMenuObjects, using SetHelper with the same fixed
          // second argument.
          ITransportSet i = new TransportSet(
            SetHelper<TObjectId>.GetSetMask(argObjectSet, 116)
            );
          sch_iteratorIntf.AddFilter_ObjectSet(i);
        }

        public static  void SetState_IterationDepth(this ISch_Iterator sch_iteratorIntf, TIterationDepth argIterationDepth)
        {
          int i = (int)argIterationDepth;
          sch_iteratorIntf.SetState_IterationDepth(i);
        }

        public static  ISch_BasicContainer FirstSchObject(this ISch_Iterator sch_iteratorIntf)
        {
          // A null result means either that no object was returned or that it is not an
          // ISch_BasicContainer; the cast alone cannot tell these apart.
          return sch_iteratorIntf.Internal_FirstSchObject()
            as ISch_BasicContainer;
        }

        public static  ISch_BasicContainer NextSchObject(this ISch_Iterator sch_iteratorIntf)
        {
          return sch_iteratorIntf.Internal_NextSchObject()
            as ISch_BasicContainer;
        }
    }
}
