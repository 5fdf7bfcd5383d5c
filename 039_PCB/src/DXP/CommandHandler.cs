/*
 * Holds the two delegates kept for one command: one that runs it and an optional one that reports
 * its state; either may be null.
 */
namespace DXP
{
    public class CommandHandler
    {
        private CommandProc onExecute = null;
        private GetStateProc onGetState = null;

        public CommandProc OnExecute
        {
            get
            {
                return onExecute;
            }
            set
            {
                onExecute = value;
            }
        }

        public GetStateProc OnGetState
        {
            get
            {
                return onGetState;
            }
            set
            {
                onGetState = value;
            }
        }
    }
}
