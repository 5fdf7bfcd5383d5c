/*
 * Creates a server connection dialog through the factory and returns it as
 * IServerConnectionDialog, or null on a type mismatch.
 */
namespace DXP;

public static class IProjectDialogsFactoryHelper
{
    extension(IProjectDialogsFactory projectdialogsfactoryIntf)
    {
        public IServerConnectionDialog? CreateServerConnectionDialog()
        {
            return projectdialogsfactoryIntf.Internal_CreateServerConnectionDialog() as IServerConnectionDialog;
        }
    }
}
