using System.Collections.Generic;
using Newtonsoft.Json;

namespace Melnotro.Designer.Mechatronic.Contracts.Design.Board
{
    /// <summary>
    /// A mechanical (enclosure) body of an MCAD assembly sent with a multiboard design. The host
    /// component is kept for the session only; name, device and component path are stored as JSON
    /// (EnclosureUtils).
    /// </summary>
    public class EnclosureBody
    {
        public string Name { get; set; }

        /// <summary>
        /// Name of the assembly (device) the body belongs to.
        /// </summary>
        public string Device { get; set; }

        /// <summary>
        /// Path of component ids from the assembly down to the body's component.
        /// </summary>
        public List<string> PathToComponent { get; set; } = new List<string>();

        [JsonIgnore]
        public object Component { get; set; }

        /// <summary>The body's host component was found in this session.</summary>
        [JsonIgnore]
        public bool IsAlive => Component != null;

        public string GetDesignator()
        {
            return Name;
        }

        public string GetIdentifier()
        {
            return string.Join("/", PathToComponent ?? new List<string>());
        }
    }
}
