using System;

namespace Melnotro.Infrastructure.Threading
{
    /// <summary>
    /// Old and new state of an <see cref="IDataManager"/>.
    /// </summary>
    public class DataManagerStateChangedEventArgs : EventArgs
    {
        public DataManagerStateChangedEventArgs(DataManagerState oldState, DataManagerState newState)
        {
            OldState = oldState;
            NewState = newState;
        }

        public DataManagerState OldState { get; }

        public DataManagerState NewState { get; }
    }
}
