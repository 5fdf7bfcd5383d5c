using System;
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Core.Interfaces
{
    /// <summary>
    /// Data handed to a user action of IUserActionsService and filled by it: the action's named parameters in, its
    /// results added to the same dictionary (028's AutoCommands reads them back as "|key=value" text). A pull also
    /// leaves here the designs it compared and the board its previews are shown on (048's pull actions and dialog).
    /// </summary>
    public class UserActionsData
    {
        public Dictionary<string, string> Parameters { get; set; }

        /// <summary>The host's design when the incoming changes were detected (an IDesignData, or an IMbaDesignData for a multiboard project).</summary>
        public object CurrentDesign { get; set; }

        /// <summary>The repository's latest design the changes were detected against (an IDesignData or an IMbaDesignData).</summary>
        public object LatestDesignFromRepo { get; set; }

        /// <summary>When the repository's latest design was pushed (the acknowledgement stamp after a review).</summary>
        public DateTime LatestDesignFromRepoTimeStamp { get; set; }

        /// <summary>The board the change previews are shown on; null when none can be shown.</summary>
        public IndicationContext CurrentIndicationBoardContext { get; set; }

        /// <summary>The server connection and project the action worked with (a checkout leaves them here).</summary>
        public ServerEnvironment Environment { get; set; }

        /// <summary>Board files the user chose for the multiboard's boards, by managed project GUID.</summary>
        public Dictionary<string, string> DefinedMbaPcbPaths { get; set; }

        /// <summary>Board variants the user chose for the multiboard's boards (UniqueId), by managed project GUID.</summary>
        public Dictionary<string, string> DefinedPcbVariants { get; set; }
    }

    /// <summary>A server connection with the project on it.</summary>
    public class ServerEnvironment
    {
        public ServerConnectionData Connection { get; set; }

        public ProjectData Project { get; set; }
    }
}
