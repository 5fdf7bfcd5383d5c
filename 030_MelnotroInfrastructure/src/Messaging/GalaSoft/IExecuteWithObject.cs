namespace Melnotro.Infrastructure.Messaging.GalaSoft
{
    /// <summary>
    /// <para>Stores an Action without causing a hard reference
    /// to be created to the Action's owner. The owner can be garbage collected at any time.</para>
    /// </summary>
    public interface IExecuteWithObject
    {
        /// <summary>Gets the owner of the Action that is stored as a weak reference.</summary>
        object Target { get; }

        /// <summary>Executes an Action with the action's owner as the Action's parameter.</summary>
        /// <remarks>All references to the owner object and to the original action are droped.</remarks>
        /// <param name="parameter">The parameter expects to be the "target" of the actions parameter.</param>
        void ExecuteWithObject(object parameter);

        /// <summary>Marks the current WeakAction for deletion.</summary>
        void MarkForDeletion();
    }
}
