namespace Melnotro.ActiveManufacturing
{
    public enum AmfAppState
    {
        /* The state of the app cannot be guaranteed at this point.
         * This usually means that a change request has been
         * requested, but yet to success/fail. */
        Outdated = 0,
        /// <summary>
        /// The app reflects the last change that was requested.
        /// </summary>
        Actual = 1,
        /// <summary>
        /// Initialization or a change failed; see AppInvalidReason.
        /// </summary>
        Invalid = 2,
        /// <summary>
        /// A change is currently being applied.
        /// </summary>
        Transitioning = 3,
    }
}
