/*
 * Sets the keywords to highlight from a single comma-separated string.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IKeywordHighlight
    {
        [DispId(4928)] void SetKeywords(string argCommaList);
    }
}
