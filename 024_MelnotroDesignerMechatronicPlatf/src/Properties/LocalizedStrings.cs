namespace Melnotro.Designer.Mechatronic.Platform.Properties
{
    /// <summary>
    /// Texts of the platform's messages (the part's resource file was absent; written from where
    /// each text is formatted and shown).
    /// </summary>
    internal static class LocalizedStrings
    {
        /// <summary>{0}: the kind of harness objects ("wires", "cables", "connectors or splices").</summary>
        internal static string WarningDesignatorMissing0 => "Some {0} have no designator. Every harness object needs a designator to be exchanged.";

        /// <summary>{0}: the designator.</summary>
        internal static string WarningDesignatorNameIncludesSpaces => "The designator '{0}' includes spaces. Designators must not contain spaces.";

        /// <summary>{0}: the parameter name (not starting with a letter); {1}: the designator of its object.</summary>
        internal static string MessageHarnessParameterNotValid => "The parameter '{0}' of '{1}' is not valid: a parameter name must start with a letter.";

        /// <summary>Shown when split lines of the board lie on disabled layers.</summary>
        internal static string MessageDisbleLayerInStack => "The layer stack has disabled layers that split the board. They are not exported.";
    }
}
