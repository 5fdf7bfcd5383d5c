using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// A change-indication animation item; disposing it ends its participation in the preview.
    /// </summary>
    public interface IChangeIndicationItem : IDisposable
    {
        /// <summary>
        /// Updates the animation state.
        /// </summary>
        /// <param name="animationParameter">Value from [0.0, 1.0] interval. It represents fraction of the animation time from the beginning.</param>
        /// <returns>True whether the item is still animated, false otherwise (additional call to Update() would have no effect).</returns>
        bool Update (double animationParameter);
    }
}
