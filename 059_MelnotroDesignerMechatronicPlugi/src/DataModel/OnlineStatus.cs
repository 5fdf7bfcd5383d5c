namespace Melnotro.Designer.Mechatronic.Plugin.DataModel
{
    public enum OnlineStatus
    {
        /// <summary>
        /// Unknown is the default value, so an unset status reads as Unknown.
        /// </summary>
        Unknown, // Not checked or cannot check if online or not
        Online,  // Explicitly connected
        Offline  // Explicitly not connected
    }
}
