using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.Core.Interfaces
{
    /// <summary>
    /// Data handed to a user action of IUserActionsService and filled by it: the action's named parameters in, its
    /// results added to the same dictionary (028's AutoCommands reads them back as "|key=value" text).
    /// </summary>
    public class UserActionsData
    {
        public Dictionary<string, string> Parameters { get; set; }
    }
}
