/*
 * Runs a query on a search provider and hands the typed results collection over as Object.
 */
using System;

namespace DXP
{
  public static class ISearchProviderHelper
  {
    public static void Search(this ISearchProvider searchproviderIntf, String argQuery, ISearchResults argResults)
    {
      Object argResultsObject = ((Object) argResults);
      searchproviderIntf.Search(argQuery,argResultsObject);
    }
  }
}
