/*
 * Gets and sets a search template's head, casting the read to IEDMS_SearchTemplateHead with as and
 * widening the written value to object.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IEDMS_SearchTemplateHelper
{
    public static IEDMS_SearchTemplateHead GetHead(this IEDMS_SearchTemplate edms_searchtemplateIntf)
    {
        return edms_searchtemplateIntf.Internal_GetHead() as IEDMS_SearchTemplateHead;
    }

    public static void SetHead(this IEDMS_SearchTemplate edms_searchtemplateIntf, IEDMS_SearchTemplateHead argValue)
    {
        object
            inArgValue = argValue;
        edms_searchtemplateIntf.SetHead(inArgValue);
    }
}
}
