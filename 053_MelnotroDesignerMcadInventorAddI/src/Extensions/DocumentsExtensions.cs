/*
 * Copies the Inventor Documents collection into a new list so LINQ can be used; later changes to
 * the collection don't show in that list.
 */
using System.Collections.Generic;
using Inventor;

namespace Melnotro.Designer.Mcad.InventorAddIn.Extensions
{
  public static class DocumentsExtensions
  {
    public static IEnumerable<Document> AsEnumerable(this Documents documents)
    {
      var list = new List<Document>();
      foreach (Document document in documents)
      {
        list.Add(document);
      }

      return list;
    }
  }
}
