using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// The Vault sends this notification prior a state change is to happen.
/// 
/// The notification provides the observer(s) to check whether permissions exist, use data to modify retrieval, override checked ins, or perform other checks to allow/disallow use of the state transition.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IValidateStateTransitionNotificationEx : INotification
{
    #region MethodsHidden
    /// <summary>
    /// Enables accessing to the IItemRevision object for the state change validation.
    /// </summary>
    [DispId(4731)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRevision();
    
    /// <summary>
    /// Enables accessing to the affected vault. This is a provision interface of the vault where the state change belongs to.
    /// </summary>
    [DispId(4732)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVault();
    #endregion
    
    #region MethodsVisible
    /// <summary>
    /// Provides additional task specific parameters. The parameters are provided as a JSON string. The structure of this string is as follows: { "DeprecateWhen": "DateTime(YYYYMMddHHmmss)", "SupersedeByRevision": "RevisionGUID" } 
    /// 
    /// @note These parameters are specific for task. Currently only system validations is supported " Superseded " and " Deprecated " states.
    /// </summary>
    [DispId(4733)]
    string GetParameters();
    
    /// <summary>
    /// Checks the validatation flag, which indicates the state change will be performed successfully or not.
    /// </summary>
    [DispId(4734)]
    bool GetValid();
    
    /// <summary>
    /// Marks the state change as successful or not successful. If the value is set as true, the validation was successful and the state change may be done, otherwise the actual state change cannot be done successfully.
    /// </summary>
    [DispId(4735)]
    void SetValid(bool argV);
    
    /// <summary>
    /// Provides a non-modal message for the state change report. The value will be displayed in the Vault's message box.
    /// </summary>
    [DispId(4736)]
    string GetNote();
    
    /// <summary>
    /// Sets the state change report message string. This message will be displayed in the Vault's message box.
    /// </summary>
    [DispId(4737)]
    void SetNote(string argValue);
    #endregion
}
