/*
 * Extension methods on IPCB_ExpressionManager that take a typed IPCB_Board, pass it on as object,
 * and forward the expression string and out parameters untouched. HighlightByExpression also packs
 * its THighlightMethodSet into a TransportSet. ExecRuleExpression sends its rule kind as an Int32.
 */
using System;
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_ExpressionManagerHelper
   {
      /// <summary>
      /// ShowExpressionHelper
      /// </summary>
      /// <param name="pcb_expressionmanagerIntf"></param>
      /// <param name="argExpression"></param>
      /// <param name="argBoard"></param>
      /// <param name="argResExpression"></param>
      /// <returns></returns>
      public static System.Boolean ShowExpressionHelper(this IPCB_ExpressionManager pcb_expressionmanagerIntf, System.String argExpression, IPCB_Board argBoard, out System.String argResExpression)
      {
         // Passing the board as object stops the call from matching this extension again, so it
         // goes to the interface's ShowExpressionHelper. That call fills argResExpression.
         System.Object i = argBoard;
         return pcb_expressionmanagerIntf.ShowExpressionHelper(argExpression, i, out argResExpression);
      }

      /// <summary>
      /// ShowExpressionBuilder
      /// </summary>
      /// <param name="pcb_expressionmanagerIntf"></param>
      /// <param name="argBoard"></param>
      /// <param name="argResExpression"></param>
      /// <returns></returns>
      public static System.Boolean ShowExpressionBuilder(this IPCB_ExpressionManager pcb_expressionmanagerIntf, IPCB_Board argBoard, out System.String argResExpression)
      {
         // Unlike ShowExpressionHelper, no starting expression is supplied. Only the board goes
         // in, and the result comes back through argResExpression.
         System.Object i = argBoard;
         return pcb_expressionmanagerIntf.ShowExpressionBuilder(i, out argResExpression);
      }

      /// <summary>
      /// HighlightByExpression
      /// </summary>
      /// <param name="pcb_expressionmanagerIntf"></param>
      /// <param name="argExpression"></param>
      /// <param name="argBoard"></param>
      /// <param name="argHighlightMethods"></param>
      /// <returns></returns>
      public static System.Boolean HighlightByExpression(this IPCB_ExpressionManager pcb_expressionmanagerIntf, System.String argExpression, IPCB_Board argBoard, THighlightMethodSet argHighlightMethods)
      {
         System.Object i = argBoard;
         // SetHelper turns the set of THighlightMethod values into a mask, and TransportSet wraps
         // that mask so the set can travel as an ITransportSet. A new TransportSet is built on
         // each call.
         ITransportSet j = new TransportSet(DXP.SetHelper<EDP.THighlightMethod>.GetSetMask(argHighlightMethods, 8));
         return pcb_expressionmanagerIntf.HighlightByExpression(argExpression, i, j);
      }

      /// <summary>
      /// IsExpressionValid
      /// </summary>
      /// <param name="pcb_expressionmanagerIntf"></param>
      /// <param name="argExpression"></param>
      /// <param name="argBoard"></param>
      /// <param name="argErrLine"></param>
      /// <param name="argErrChar"></param>
      /// <param name="argErrMessage"></param>
      /// <returns></returns>
      public static System.Boolean IsExpressionValid(this IPCB_ExpressionManager pcb_expressionmanagerIntf, System.String argExpression, IPCB_Board argBoard, out System.Int32 argErrLine, out System.Int32 argErrChar, out System.String argErrMessage)
      {
         System.Object i = argBoard;
         // All three error out values come straight from the interface call and are not inspected
         // or adjusted here.
         return pcb_expressionmanagerIntf.IsExpressionValid(argExpression, i, out argErrLine, out argErrChar, out argErrMessage);
      }

      /// <summary>
      /// ExecRuleExpression
      /// </summary>
      /// <param name="pcb_expressionmanagerIntf"></param>
      /// <param name="argExpression"></param>
      /// <param name="argBoard"></param>
      /// <param name="argRuleKind"></param>
      /// <param name="argffectedObjects"></param>
      /// <returns></returns>
      public static System.Boolean ExecRuleExpression(this IPCB_ExpressionManager pcb_expressionmanagerIntf, System.String argExpression, IPCB_Board argBoard, TRuleKind argRuleKind, out System.Int32 argffectedObjects)
      {
         System.Object i = argBoard;
         // TRuleKind travels as its numeric value. argffectedObjects is filled by the interface's
         // ExecRuleExpression.
         System.Int32 j = (System.Int32)argRuleKind;
         return pcb_expressionmanagerIntf.ExecRuleExpression(argExpression, i, j, out argffectedObjects);
      }

   }
}
