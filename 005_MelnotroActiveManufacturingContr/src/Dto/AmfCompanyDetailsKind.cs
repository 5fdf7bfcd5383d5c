namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// The kind of company.
    /// </summary>
    public static class AmfCompanyDetailsKind
    {
        /// <summary>
        /// None.
        /// </summary>
        public const string None = "None";

        /// <summary>
        /// CN - Company registered in China.
        /// </summary>
        public const string CNFull = "CN-Full";

        /// <summary>
        /// CN - Company registered in China individual tax id.
        /// </summary>
        public const string CNSimple = "CN-Simple";

        /// <summary>
        /// CN - Automatically selected because important fields missing in CNFull.
        /// </summary>
        public const string CNIndividual = "CN-Individual";
    }
}
