/*
 * Carries languages returned by an asynchronous query. It gives the whole set, the first language
 * or one language found by GUID as untyped objects, and SetLanguages stores a set back into the
 * result.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_LanguagesResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
    {
        [DispId(1683)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstLanguage();

        [DispId(1684)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLanguageByGUID(string argGUID);

        [DispId(1882)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLanguages();

        [DispId(1883)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetLanguages(object argValue);
    }
}
