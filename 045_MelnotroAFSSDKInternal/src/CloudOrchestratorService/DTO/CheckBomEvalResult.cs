namespace Melnotro.AFSSDK.Internal.CloudOrchestratorService.DTO
{
    /// <summary>
    /// The result of check possibility for BOM evaluation activation for current user:
    /// - CanActivate - can activate eval BOM as admin or member.
    /// - CanJoinToExistingWorkspace - admin can't activate BOM eval because it's already activated, but it's possible to join to such workspace.
    /// - AlreadyHasA365SpaceWithBom - admin can't activate BOM eval because he has A365 BOM space.
    /// - AlreadyHasA365SpaceWithoutBom - admin can't activate BOM eval because he has A365 space.
    /// - AlreadyHasBomEval - user can't activate BOM eval because it's already activated.
    /// - AlreadyHasA365SubscriptionWithoutWorkspace	The user already has A365 subscription but is not a member of any space.
    /// </summary>
    public enum CheckBomEvalResult
	{
		/// <summary>
		/// Numbering follows declaration order, not the order in the summary above. For example,
		/// CanJoinToExistingWorkspace is 5, not 1.
		/// </summary>
		CanActivate,
		AlreadyHasBomEval,
		AlreadyHasA365SpaceWithBom,
		AlreadyHasA365SpaceWithoutBom,
        /// <summary>
        /// Value 4. The summary lists this member last, but CanJoinToExistingWorkspace comes after
        /// it in the code.
        /// </summary>
        AlreadyHasA365SubscriptionWithoutWorkspace,
		CanJoinToExistingWorkspace
    }
}
