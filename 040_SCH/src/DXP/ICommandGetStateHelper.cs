/*
 * Forwards a command state query with a typed document view context. Every ref argument is passed
 * straight through, so the caller's variables receive whatever the interface member writes.
 */
namespace DXP;

public static class ICommandGetStateHelper
{
    extension(ICommandGetState commandgetstateIntf)
    {
        public void GetState(string argProcess, ref string argParameters, IServerDocumentView argContext, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, ref string argImageFile)
        {
            object i = argContext;
            commandgetstateIntf.GetState(argProcess, ref argParameters, i, ref argEnabled, ref argChecked, ref argVisible, ref argCaption, ref argImageFile);
        }
    }
}
