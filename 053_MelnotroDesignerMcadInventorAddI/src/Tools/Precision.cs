namespace Melnotro.Designer.Mcad.InventorAddIn.Tools
{
    /// <summary>
    /// Class that stores precision of conversions while moving between Melnotro and Inventor
    /// </summary>
    public static class Precision
    {
        /// <summary>
        /// These are fixed constants, so every comparison that reads one changes together.
        /// ADLinearTolerance is an int, unlike the other three.
        /// </summary>
        public static double InventorLinearTolerance
        {
            get { return 1e-4; }
        }

        public static double InventorAngularTolerance
        {
            get { return 1e-9; }
        }

        public static int ADLinearTolerance
        {
            get { return 10; }
        }

        public static double ADAngularTolerance
        {
            get { return 1e-3; }
        }

    }
}
