using System.Runtime.CompilerServices;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   /// The ISch_HighLevelCodeRoutine interface is internally implemented by the Melnotro Designer.
   /// You can add model entry points (or entries) in a high level code model.
   /// </summary>
   public static class ISch_HighLevelCodeRoutineHelper
   {
         /// <summary>
         ///  Set the interface mode.
         ///  <param name="argValue">The interface mode of an entry point</param>
         /// </summary>
         /// <link>SCH/THighLevelCodeInterfaceMode</link>
         public static void SetState_InterfaceMode(this SCH.ISch_HighLevelCodeRoutine sch_highlevelcoderoutineIntf, THighLevelCodeInterfaceMode argValue)
         { //_trns
            // The enum goes in as its int value. That binds to the int overload on the interface
            // and not back to this helper.
            int i = (int)argValue;
            sch_highlevelcoderoutineIntf.SetState_InterfaceMode(i);
         }


         /// <summary>
         ///  Sets scope - global or local.
         ///  <param name="argValue">The entry point scope</param>
         /// </summary>
         /// <link>SCH/THighLevelCodeScope</link>
         public static void SetState_Scope(this SCH.ISch_HighLevelCodeRoutine sch_highlevelcoderoutineIntf, THighLevelCodeScope argValue)
         { //_trns
            // The int conversion here selects the interface's int overload and avoids recursion.
            int i = (int)argValue;
            sch_highlevelcoderoutineIntf.SetState_Scope(i);
         }


         /// <summary>
         ///  Return the interface mode.
         /// </summary>
         /// <link>SCH/THighLevelCodeInterfaceMode</link>
         public static THighLevelCodeInterfaceMode GetState_InterfaceMode(this SCH.ISch_HighLevelCodeRoutine sch_highlevelcoderoutineIntf) //_trns, _optout, _gen<THighLevelCodeInterfaceMode>
         {
            // A direct enum cast, so unknown ints survive as unnamed enum values.
            return ((THighLevelCodeInterfaceMode)sch_highlevelcoderoutineIntf.Internal_GetState_InterfaceMode());
         }


         /// <summary>
         ///  Return the scope.
         /// </summary>
         /// <link>SCH/THighLevelCodeScope</link>
         public static THighLevelCodeScope GetState_Scope(this SCH.ISch_HighLevelCodeRoutine sch_highlevelcoderoutineIntf) //_trns, _optout, _gen<THighLevelCodeScope>
         {
            // The scope int is cast without validation.
            return ((THighLevelCodeScope)sch_highlevelcoderoutineIntf.Internal_GetState_Scope());
         }


         /// <summary>
         ///  Get the entries collectio
         /// </summary>
         public static DXP.IInterfaceList GetEntries(this SCH.ISch_HighLevelCodeRoutine sch_highlevelcoderoutineIntf) => sch_highlevelcoderoutineIntf.Internal_GetEntries() as DXP.IInterfaceList;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
