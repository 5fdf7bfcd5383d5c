/*
 * Typed get and set pairs for three dictionaries of a task's allowed assignments, users, roles and
 * rules, each an IEDMS_DictionaryWideString. Getters cast the Internal_ result with as, so a
 * non-dictionary result reads as null, and setters widen the dictionary to object so the forwarded
 * call does not bind back to the extension.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IEDMS_TaskAllowedAssignsHelper
{
    /// <summary>
    /// Each getter forwards with no argument; the three pairs differ only in which Internal_ member
    /// they call.
    /// </summary>
    public static IEDMS_DictionaryWideString GetUsers(this IEDMS_TaskAllowedAssigns edms_taskallowedassignsIntf)
    {
        return edms_taskallowedassignsIntf.Internal_GetUsers() as IEDMS_DictionaryWideString;
    }

    public static void SetUsers(this IEDMS_TaskAllowedAssigns edms_taskallowedassignsIntf, IEDMS_DictionaryWideString argValue)
    {
        object
            inArgValue = argValue;
        edms_taskallowedassignsIntf.SetUsers(inArgValue);
    }

    public static IEDMS_DictionaryWideString GetRoles(this IEDMS_TaskAllowedAssigns edms_taskallowedassignsIntf)
    {
        return edms_taskallowedassignsIntf.Internal_GetRoles() as IEDMS_DictionaryWideString;
    }

    public static void SetRoles(this IEDMS_TaskAllowedAssigns edms_taskallowedassignsIntf, IEDMS_DictionaryWideString argValue)
    {
        object
            inArgValue = argValue;
        edms_taskallowedassignsIntf.SetRoles(inArgValue);
    }

    public static IEDMS_DictionaryWideString GetRules(this IEDMS_TaskAllowedAssigns edms_taskallowedassignsIntf)
    {
        return edms_taskallowedassignsIntf.Internal_GetRules() as IEDMS_DictionaryWideString;
    }

    public static void SetRules(this IEDMS_TaskAllowedAssigns edms_taskallowedassignsIntf, IEDMS_DictionaryWideString argValue)
    {
        object
            inArgValue = argValue;
        edms_taskallowedassignsIntf.SetRules(inArgValue);
    }
}
}
