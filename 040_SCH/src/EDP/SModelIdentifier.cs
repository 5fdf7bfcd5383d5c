namespace EDP
{
    /// <summary>
    ///  &lt;summary&gt;<br></br>
    ///  Defines the parameters with which to identify a model: vault guid, item guid and revision guid.<br></br>
    ///  &lt;/summary&gt;
    /// </summary>
    public struct SModelIdentifier
    {
        /// <summary>The vault guid of the desired model</summary>
        public string VaultGUID;

        /// <summary>The item guid of the desired model</summary>
        public string ItemGUID;

        /// <summary>The revision guid of the desired model</summary>
        public string RevisionGUID;
    }
}
