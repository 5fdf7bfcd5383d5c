/*
 * Plays a macro file with a typed event listener passed as object. The manager's state is read by
 * casting its integer value to TMacroManagerState.
 */
namespace DXP;

public static class IMacroManagerHelper
{
    extension(IMacroManager macromanagerIntf)
    {
        public void PlayFromFile(string argFile, IMacroEventListener argListener)
        {
            object i = argListener;
            macromanagerIntf.PlayFromFile(argFile, i);
        }

        public TMacroManagerState GetState()
        {
            return (TMacroManagerState)macromanagerIntf.Internal_GetState();
        }
    }
}
