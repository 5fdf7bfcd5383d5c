using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   /// The ISch_HighLevelCodeMemory interface is internally implemented by the Melnotro Designer.
   /// You can add a memory interface in a high level code model.
   /// </summary>
   public static class ISch_HighLevelCodeMemoryHelper
   {
         /// <summary>
         ///  Set the memory type.
         ///  <param name="argValue">The memory type - it can be one of the TMemoryInterfaceType values </param>
         /// </summary>
         /// <link>SCH/TMemoryInterfaceType</link>
         public static void SetState_Type(this SCH.ISch_HighLevelCodeMemory sch_highlevelcodememoryIntf, TMemoryInterfaceType argValue)
         { //_trns
            // Passing an int routes the call to the interface member rather than this extension.
            int i = (int)argValue;
            sch_highlevelcodememoryIntf.SetState_Type(i);
         }


         /// <summary>
         ///  Set the interface type.
         ///  <param name="argValue">The interface type - it can be one of the TMemoryInterfaceType values </param>
         /// </summary>
         /// <link>SCH/TMemoryInterfaceType</link>
         public static void SetState_Interface(this SCH.ISch_HighLevelCodeMemory sch_highlevelcodememoryIntf, TMemoryInterfaceType argValue)
         { //_trns
            // This uses the same TMemoryInterfaceType enum as SetState_Type. The int is forwarded
            // without checks.
            int i = (int)argValue;
            sch_highlevelcodememoryIntf.SetState_Interface(i);
         }


         /// <summary>
         ///  Set the scope.
         ///  <param name="argValue">The memory scope - it can be one of the THighLevelCodeScope values. </param>
         /// </summary>
         /// <link>SCH/THighLevelCodeScope</link>
         public static void SetState_Scope(this SCH.ISch_HighLevelCodeMemory sch_highlevelcodememoryIntf, THighLevelCodeScope argValue)
         { //_trns
            // The int conversion avoids recursion into this extension.
            int i = (int)argValue;
            sch_highlevelcodememoryIntf.SetState_Scope(i);
         }


         /// <summary>
         ///  Return the memory type.
         /// </summary>
         /// <link>SCH/TMemoryInterfaceType</link>
         public static TMemoryInterfaceType GetState_Type(this SCH.ISch_HighLevelCodeMemory sch_highlevelcodememoryIntf) //_trns, _optout, _gen<TMemoryInterfaceType>
         {
            // A plain cast; undefined values are not filtered.
            return ((TMemoryInterfaceType)sch_highlevelcodememoryIntf.Internal_GetState_Type());
         }


         /// <summary>
         ///  Return the interface type.
         /// </summary>
         /// <link>SCH/TMemoryInterfaceType</link>
         public static TMemoryInterfaceType GetState_Interface(this SCH.ISch_HighLevelCodeMemory sch_highlevelcodememoryIntf) //_trns, _optout, _gen<TMemoryInterfaceType>
         {
            // Read back as TMemoryInterfaceType, the same enum used by SetState_Interface.
            return ((TMemoryInterfaceType)sch_highlevelcodememoryIntf.Internal_GetState_Interface());
         }


         /// <summary>
         ///  Return the scope.
         /// </summary>
         /// <link>SCH/THighLevelCodeScope</link>
         public static THighLevelCodeScope GetState_Scope(this SCH.ISch_HighLevelCodeMemory sch_highlevelcodememoryIntf) //_trns, _optout, _gen<THighLevelCodeScope>
         {
            // The scope int is cast without a range check.
            return ((THighLevelCodeScope)sch_highlevelcodememoryIntf.Internal_GetState_Scope());
         }
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
