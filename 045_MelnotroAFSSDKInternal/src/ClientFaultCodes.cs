/*
 * Fault code strings for client-side workspace join and creation failures, held in static
 * read-only fields so every caller compares against the same value.
 */
namespace Melnotro.AFSSDK.Internal
{
   public static class ClientFaultCodes
   {
      public static readonly string InvalidOrganization = "Client.WorkspaceJoin.InvalidOrganization";
      public static readonly string NoOrgAdmins = "Client.WorkspaceJoin.NoOrgAdmins";
      /// <summary>
      /// Unlike its neighbours, this code has no WorkspaceJoin segment, so matching by that prefix
      /// misses it.
      /// </summary>
      public static readonly string NoWorkspaceAdmins = "Client.NoWorkspaceAdmins";
      public static readonly string SecureSpacesOnly = "Client.WorkspaceJoin.SecureSpacesOnly";
      public static readonly string NoRights = "Client.CreateWorkspace.AdvancedSecurityPackage.NoRights";
   }
}
