/*
 * Receives a no-argument Notify_ValuesChanged call, so the observer must fetch any changed values
 * itself.
 */
namespace PCB;

using System;
using System.Runtime.InteropServices;

// Interface IWizardPageObserver
[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IWizardPageObserver
{
    [DispId(507060)]
    void Notify_ValuesChanged();
}
