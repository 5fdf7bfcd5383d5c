/*
 * Holds copy count, duplex, collation, page range, job kind and print target as one mutable value
 * type.
 */
namespace EDP
{
  public struct SPrinterOptionsRecord
  {
     public System.Int32 Copies;
     public System.Int32 Duplex;
     public System.Int32 TrueTypeOptions;
     public System.Int32 Collate;
     /// <summary>
     /// A zeroed record selects ePrintAllPages, ePrintAsSingleJob and ePrintAllDocuments.
     /// </summary>
     public TPrintRange PrintRange;
     public System.Int32 PrintRangeFirst;
     public System.Int32 PrintRangeLast;
     public TPrintJobKind PrintJobKind;
     public TPrintWhat PrintWhat;
     public System.Int32 MaxPage;
     public System.Boolean AllowPrintRange;
     public System.Boolean AllowPrintCurrent;
  }
  
  
}
