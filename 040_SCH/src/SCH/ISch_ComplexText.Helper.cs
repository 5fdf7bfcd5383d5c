/*
 * Text anchor accessors for complex text. Horizontal and vertical anchors travel to the interface
 * as ints and come back from the untyped Internal_ getters as TTextHorzAnchor and TTextVertAnchor.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_ComplexTextHelper
    {
        public static  void SetState_TextHorzAnchor(this ISch_ComplexText sch_complextextIntf, TTextHorzAnchor arg)
        {
          int i = (int)arg;
          sch_complextextIntf.SetState_TextHorzAnchor(i);
        }

        public static  void SetState_TextVertAnchor(this ISch_ComplexText sch_complextextIntf, TTextVertAnchor arg)
        {
          int i = (int)arg;
          sch_complextextIntf.SetState_TextVertAnchor(i);
        }

        public static  TTextHorzAnchor GetState_TextHorzAnchor(this ISch_ComplexText sch_complextextIntf)
        {
          // The object is unboxed through int? first; a null or non-int value leaves the nullable
          // empty and the cast throws InvalidOperationException.
          return (TTextHorzAnchor)
            (sch_complextextIntf.Internal_GetState_TextHorzAnchor() as int?);
        }

        public static  TTextVertAnchor GetState_TextVertAnchor(this ISch_ComplexText sch_complextextIntf)
        {
          return (TTextVertAnchor)
            (sch_complextextIntf.Internal_GetState_TextVertAnchor() as int?);
        }
    }
}
