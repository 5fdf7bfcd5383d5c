// Stand-in for the Inventor program's add-in contract: the interface an add-in server implements and the
// site the program hands it on activation (holding the running Application).
namespace Inventor
{
    public interface ApplicationAddInServer
    {
        void Activate(ApplicationAddInSite addInSiteObject, bool firstTime);
        void Deactivate();
        void ExecuteCommand(int commandID);
        object Automation { get; }
    }

    public partial class ApplicationAddInSite
    {
        public ApplicationAddInSite(Application application)
        {
            Application = application;
        }

        public Application Application { get; }
    }
}
