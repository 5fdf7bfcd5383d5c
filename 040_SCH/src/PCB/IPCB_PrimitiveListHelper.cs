/*
 * Typed Get, Add, Contains and Remove for an IPCB_PrimitiveList. Get narrows the Internal_Get
 * result to IPCB_Primitive. The other three hand the primitive over as object, which keeps each
 * call on the list's own member instead of this extension.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_PrimitiveListHelper
   {
      /// <summary>
      /// Get
      /// </summary>
      /// <param name="pcb_primitivelistIntf"></param>
      /// <param name="argIndex"></param>
      /// <returns></returns>
      public static IPCB_Primitive Get(this IPCB_PrimitiveList pcb_primitivelistIntf, System.Int32 argIndex)
      {
         // Index bounds are not checked here. A result that is not an IPCB_Primitive comes back as
         // null.
         return pcb_primitivelistIntf.Internal_Get(argIndex) as IPCB_Primitive;
      }

      /// <summary>
      /// Add
      /// </summary>
      /// <param name="pcb_primitivelistIntf"></param>
      /// <param name="argPrim"></param>
      public static void Add(this IPCB_PrimitiveList pcb_primitivelistIntf, IPCB_Primitive argPrim)
      {
         System.Object i = argPrim;
         // Null and duplicate primitives are forwarded as given; whether the list accepts them is
         // up to its own Add.
         pcb_primitivelistIntf.Add(i);
      }

      /// <summary>
      /// Contains
      /// </summary>
      /// <param name="pcb_primitivelistIntf"></param>
      /// <param name="argPrimitive"></param>
      /// <returns></returns>
      public static System.Boolean Contains(this IPCB_PrimitiveList pcb_primitivelistIntf, IPCB_Primitive argPrimitive)
      {
         System.Object i = argPrimitive;
         // The answer depends on how the list's Contains compares the object it receives.
         return pcb_primitivelistIntf.Contains(i);
      }

      /// <summary>
      /// Remove
      /// </summary>
      /// <param name="pcb_primitivelistIntf"></param>
      /// <param name="argPrimitive"></param>
      public static void Remove(this IPCB_PrimitiveList pcb_primitivelistIntf, IPCB_Primitive argPrimitive)
      {
         System.Object i = argPrimitive;
         // Removing a primitive the list does not hold is forwarded as well. This method returns
         // nothing, so the caller gets no result from the removal.
         pcb_primitivelistIntf.Remove(i);
      }

   }
}
