/*
 * Relative route constants for the cloud orchestrator, built by concatenating base prefixes; for
 * example, UserADEvalActivate evaluates to api/user/evaluation/activateadeval. Being const, each
 * value is compiled into the code that uses it.
 */
namespace Melnotro.AFSSDK.Internal.CloudOrchestratorService
{
    public class Endpoints
    {
        public const string ApiBase = "api";
        public const string User = "api/user";
        public const string License = "api/license";
        public const string Security = "api/security";
        /// <summary>
        /// Prefix for every activation and check route below.
        /// </summary>
        public const string UserEvaluation =  "api/user/evaluation";

        public const string UserWorkspaceBanner = "api/user/workspace/banner";
        public const string UserWorkspaceState = "api/user/workspace/state";
        public const string UserADEvalActivate = UserEvaluation + "/activateadeval";
        public const string UserBomEvalActivate = UserEvaluation + "/activatebomeval";

        public const string UserBomEvalCheck = UserEvaluation + "/checkbomeval";

        public const string UserNonAdEcadEvalActivate = UserEvaluation + "/activatenonadecadeval";
        public const string UserNonAdEcadEvalCheck = UserEvaluation + "/checknonadecadeval";
        public const string UserWorkspaceJoin = "api/user/workspace/join";
        public const string UserWorkspaceCreate = "api/user/workspace/create";
        public const string BomLicenseInfo = "api/license/bom";
        /// <summary>
        /// UserLicense is declared further down, but C# constants may refer to each other in any
        /// textual order, so this resolves to api/user/license/bom.
        /// </summary>
        public const string BomUserLicenseInfo = UserLicense + "/bom";
        public const string UserSiliconExpertEvalActivate = UserEvaluation + "/activateseeval";
        public const string UserZ2DataEvalActivate = UserEvaluation + "/activatez2dataeval";
        
        /// <summary>
        /// License-based routes resolve to api/license/eval, api/license/info and
        /// api/license/application.
        /// </summary>
        public const string EvalLicenseInfo = License + "/eval";
        public const string AppLicenseInfo = License + "/info";
        public const string ApplicationLicense = License + "/application";
        public const string ProEvalActivate = UserEvaluation + "/activateproeval";
        public const string HasAccess = Security + "/hasaccess";
        public const string UserLicense = User + "/license";

        public const string UserWorkspace = User + "/workspace";
    }
}
