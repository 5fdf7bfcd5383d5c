// This file contains the interface for PCB expression manager

using System.Runtime.InteropServices;
using DXP;

namespace PCB
{
  /// <summary>
  /// Works with expressions evaluated against a board that is passed as an untyped object. Its
  /// members show a helper and a builder that return the resulting expression through an out
  /// string, highlight by expression, check validity, and run a rule expression.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IPCB_ExpressionManager
  {
    [DispId(0x0007F788)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    bool ShowExpressionHelper(string argExpression, object argBoard, out string argResExpression);
    
    [DispId(0x0007F789)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    bool ShowExpressionBuilder(object argBoard, out string argResExpression);
    
    [DispId(0x0007F792)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    bool HighlightByExpression(string argExpression, object argBoard, ITransportSet argHighlightMethods);
    
    /// <summary>
    /// The out line, character and message carry details of the error position alongside the bool
    /// result.
    /// </summary>
    [DispId(0x0007FB81)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    bool IsExpressionValid(string argExpression, object argBoard, out int argErrLine, out int argErrChar, out string argErrMessage);
    
    /// <summary>
    /// The rule kind is a raw int, and the number of affected objects comes back through the out
    /// int.
    /// </summary>
    [DispId(0x0007FDC2)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    bool ExecRuleExpression(string argExpression, object argBoard, int argRuleKind, out int argffectedObjects);
  }
}
