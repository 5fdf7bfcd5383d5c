using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// The Vault sends this notification prior a state change is to happen. The notification provides the observer(s) to check whether permissions exist, use data to modify retrieval, override checked ins, or perform other checks to allow/disallow use of the state transition.
/// This notification is sent over the EDM_NotificationCode.IPC_NOTIFY_ItemRevision_ValidateStateTransition area.
/// <example>
/// Example code:
/// <sub>
/// 
/// The process of handling the notification is shown in the following code snippet, where the observer checks the document name under validation, and if it contains specific string space characters, the observer sets the validation status to false. If the document name did not include text corresponding to the conditional statement, the validation status is set to true:
/// 
/// <code>
/// private void m_VaultServices_VaultNotification(object Sender, object Notification) 
/// {
///    if (Notification is IValidateStateTransitionNotification) 
///    {
///        IValidateStateTransitionNotification SNotification = (IValidateStateTransitionNotification)Notification;
///        IItemRevision CurItemRevision = (IItemRevision)SNotification.GetRevision();
///        if (CurItemRevision.GetFileName().ToLower().IndexOf(" ") > -1) 
///        {
///           SNotification.SetValid(false);
///           SNotification.SetNote("The current state can not be Changed");
///        } 
///        else 
///        {
///           SNotification.SetValid(true);
///           SNotification.SetNote("");
///        }
///    }
/// }
/// </code>
/// </sub>
/// </example>
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IValidateStateTransitionNotification : INotification
{
    #region MethodsHidden
    /// <summary>
    /// Enables accessing to the IItemRevision object for the state change validation. This gives observer the capability to check the document name change.
    /// 
    /// This can be done using @ref IPC_ItemRevision_D::GetFileName "IItemRevision.GetFileName()" method.
    /// 
    /// @see DXP::IItemRevision
    /// </summary>
    [DispId(4710)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRevision();
    
    /// <summary>
    /// Enables accessing to the state transition affected by the state change validation.
    /// </summary>
    [DispId(4711)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetStateTransition();
    
    /// <summary>
    /// Enables accessing to the affected vault. This is a provision interface of the vault where the state change belongs to.
    /// </summary>
    [DispId(4712)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVault();
    #endregion
    
    #region MethodsVisible
    /// <summary>
    /// Checks the validatation flag, which indicates the state change will be performed successfully or not.
    /// </summary>
    [DispId(4713)]
    bool GetValid();
    
    /// <summary>
    /// Marks the state change as successful or not successful. If the value is set as true, the validation was successful and the state change may be done, otherwise the actual state change cannot be done successfully.
    /// </summary>
    [DispId(4714)]
    void SetValid(bool argV);
    
    /// <summary>
    /// Provides a non-modal message for the state change report. The value will be displayed in the Vault's message box.
    /// 
    /// The value can be modified using the SetNote() method.
    /// </summary>
    [DispId(4715)]
    string GetNote();
    
    /// <summary>
    /// Sets the state change report  message string. This message will be displayed in the Vault's message box.
    /// </summary>
    [DispId(4716)]
    void SetNote(string argValue);
    #endregion
}
