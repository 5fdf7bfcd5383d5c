/*
 * Outcome of an operation: success, success with warnings, or failure.
 */
namespace Melnotro.CollaborationPanel.Business.UI.DataModel
{
    public enum OperationStatus
    {
        Success,
        SuccessWithWarnings,
        Failed
    }
    
}
