/*
 * Groups string and value constants for the plugin: panel and module names, host command
 * identifiers, settings keys, and default board values.
 */
namespace Melnotro.Galvaria.Plugin.Infrastructure;

public class Consts
{
    public const string ShowGalvariaPanelCommandName = "ShowGalvariaPanel";
    public const string ServerModulePanelName = "GalvariaServerPanel";
    public const string ServerModuleName = "Galvaria";
    public const string WebAppHostServerModuleName = "WebAppHost";
    public const string ServerModuleListenerPanelName = "GalvariaListenerPanel";

    public static class GlobalCommand
    {
        /// <summary>
        /// Each of these command strings has a module prefix and a command name separated by a
        /// colon.
        /// </summary>
        public const string SignInCommand = "EDMSInterface:Signin";
        public const string LoginWithUICommand = "EDMSInterface:LoginWithUI";
        public const string LoginOnPremServerCommand = "EDMSInterface:LoginOnPremServer";
        public const string MakeAvailableOnlineCommand = "WorkspaceManager:MakeAvailableOnline";
        public const string ConvertToManagedObjectCommand = "WorkspaceManager:ConvertToManagedObject";
    }

    public static class Settings
    {
        public const string TermsOfServiceSection = "TermsOfService";
        public const string TermsOfServiceAgreement = "Agreement";
    }

    public static class Defaults
    {
        /// <summary>
        /// Being const, these values are copied into compiled callers, so other assemblies see a
        /// change only after they are rebuilt.
        /// </summary>
        public const string Material = "FR4";
        public const string SurfaceFinish = "ENIG";
        public const string IPCClass = "None";
        public const bool ImpedanceControl = false;
        public const bool LeadFree = true;
    }
}
