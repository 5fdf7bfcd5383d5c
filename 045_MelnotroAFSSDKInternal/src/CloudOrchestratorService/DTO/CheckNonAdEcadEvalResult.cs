namespace Melnotro.AFSSDK.Internal.CloudOrchestratorService.DTO
{
    /// <summary>
    /// The result of check possibility for NonAdEcad evaluation activation for current user:
    /// - CanActivate - can activate eval NonAdEcad
    /// - CantActivate - can't activate eval NonAdEcad without elevated permissions.
    /// - AlreadyHasA365SpaceWithNonAdEcad - admin can't activate NonAdEcad eval because he has A365 NonAdEcad space.
    /// - AlreadyHasA365SpaceWithoutNonAdEcad - admin can't activate NonAdEcad eval because he has A365 space.
    /// - AlreadyHasNonAdEcadEval - user can't activate NonAdEcad eval because it's already activated.
    /// - AlreadyHasA365SubscriptionWithoutWorkspace	The user already has A365 subscription but is not a member of any space.
    /// </summary>
    public enum CheckNonAdEcadEvalResult
	{
		/// <summary>
		/// CanActivate = 0 is the default value. An uninitialised result therefore reads as
		/// permission to activate.
		/// </summary>
		CanActivate,
		CantActivate,
		AlreadyHasNonAdEcadEval,
		AlreadyHasA365SpaceWithNonAdEcad,
		AlreadyHasA365SpaceWithoutNonAdEcad,
        /// <summary>
        /// Value 5. Shares its name with a CheckBomEvalResult member, but the two enums number it
        /// differently (4 there).
        /// </summary>
        AlreadyHasA365SubscriptionWithoutWorkspace
    }
}
