/*
 * Late-bound interface that checks whether a command, given by an int id and a string of
 * parameters, can run, and runs it.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommentCarrierCommandExecutor
    {
        [DispId(525410)] bool CanExecuteCommand(int argCommandId, string argParameters);
        [DispId(525476)] void ExecuteCommand(int argCommandId, string argParameters);
    }
}
