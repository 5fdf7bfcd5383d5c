namespace Melnotro.Designer.Mechatronic.Plugin.DataModel
{
    /// <summary>
    /// A server or workspace entry of the signed-in view: its title, description, kind, index in the connection's
    /// workspace list (-1 for the personal space) and whether it is secure.
    /// </summary>
    public class ServerData
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public ServerType Type { get; set; }
        public int Index { get; set; }
        public bool IsSecure { get; set; }
    }
}
