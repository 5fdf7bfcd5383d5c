/*
 * Forwards a search query together with its results object passed as object. AddImageTo converts
 * the image list handle from nuint with UIntPtrHelper.ToObject and returns the provider's int
 * unchanged.
 */
using System;

namespace DXP;

public static class ISearchProviderHelper
{
    public static void Search(this ISearchProvider searchproviderIntf, string argQuery, ISearchResults argResults)
    {
        object i = argResults;
        searchproviderIntf.Search(argQuery, i);
    }
    public static int AddImageTo(this ISearchProvider searchproviderIntf, string argImageId, nuint argImageListHandle)
    {
        object i = UIntPtrHelper.ToObject(argImageListHandle);
        return searchproviderIntf.AddImageTo(argImageId, i);
    }
}
