/*
 * Extension methods for IComponentPainterView that accept a typed component or pin-selection
 * listener and pass it on to the view's own method as a plain object. The part index, pin-name
 * list and colours are passed on unchanged.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class IComponentPainterViewHelper
    {
        public static  void SetComponentByHandle(this IComponentPainterView componentpainterviewIntf, ISch_Component argHandle, int argPartIndex)
        {
          // The component handle is upcast to object without a type check, so a null handle
          // reaches the view as null.
          object i = argHandle;
          componentpainterviewIntf.SetComponentByHandle(i, argPartIndex);
        }

        public static  void HighLightComponentPins(this IComponentPainterView componentpainterviewIntf, string argPinNameList, int argHighlightColor, int argNonHighlightColor)
        {
          // Both colours go through as raw ints; nothing here validates or converts them.
          int i = argHighlightColor;
          int j = argNonHighlightColor;
          componentpainterviewIntf.HighLightComponentPins(argPinNameList, i, j);
        }

        public static  void RegisterListener(this IComponentPainterView componentpainterviewIntf, IComponentPinSelectionListener argPinSelectionListener)
        {
          object i = argPinSelectionListener;
          componentpainterviewIntf.RegisterListener(i);
        }
    }
}
