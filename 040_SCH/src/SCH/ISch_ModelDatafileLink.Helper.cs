/*
 * Reads a model datafile link's library identifier kind, unboxing the internal value through int?
 * and casting it to TLibIdentifierKind.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_ModelDatafileLinkHelper
    {
        public static  TLibIdentifierKind GetState_LibIdentifierKind(this ISch_ModelDatafileLink sch_modeldatafilelinkIntf)
        {
          return (TLibIdentifierKind)
            (sch_modeldatafilelinkIntf.Internal_GetState_LibIdentifierKind() as int?);
        }

    }
}
