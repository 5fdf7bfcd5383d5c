using System.Linq;
using System.ComponentModel;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// This is the root interface for a VM used in the framework.  The framework
    /// has two additional services supplied that can be used by a VM.  These
    /// services can make the creation of a VM easier.
    /// The IAbstractVM defines that there is a way that changes in the VM can 
    /// be notified to the UIFormation framework.
    /// There are two recommended paths for implementation the IAbstractVM.  
    /// One path is to implement the IAbstractVM directly. which is done by
    /// having the VM class inherit from VMBase.  Alternatively, the VM class
    /// can implement some other interface, for example IAbstractVMWithErrors, 
    /// which in turn inherits from the IAbstractVM.
    /// </summary>
    public interface IAbstractVM : INotifyPropertyChanged
    {
        /// <summary>
        /// This method determines if the VM has a valid modal result.  This method will be called when
        /// the framework tries to determine if the form should be closed when the user presses the Enter key.
        /// 
        /// This usually will be implemented to be the same value as the AreAllButtonsEnabled method.
        /// </summary>
        /// <returns></returns>
        bool ModalResultOK();
    }
}
