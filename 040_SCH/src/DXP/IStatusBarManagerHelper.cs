/*
 * Typed push, pop and top for the status bar's percent state stack. Push widens the state to
 * object. Pop and top cast the returned object back, giving null when it is not an IPercentState.
 */
namespace DXP;

public static class IStatusBarManagerHelper
{
    extension(IStatusBarManager statusbarmanagerIntf)
    {
        public IPercentState? PercentStack_Pop()
        {
            return statusbarmanagerIntf.Internal_PercentStack_Pop() as IPercentState;
        }

        public IPercentState? PercentStack_Top()
        {
            return statusbarmanagerIntf.Internal_PercentStack_Top() as IPercentState;
        }

        public void PercentStack_Push(IPercentState argPercentState)
        {
            object i = argPercentState;
            statusbarmanagerIntf.PercentStack_Push(i);
        }
    }
}
