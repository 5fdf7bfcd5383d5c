/*
 * Extension methods give typed access to an ISignalIntegrityAnalyser. Result sets and the report
 * come back narrowed with as, so they are null when the analyser returns nothing or another type.
 * Result sets go in through AddToCrosstalk as object references. RunCrosstalk turns the
 * TTerminationType into its Int32 value before calling the analyser.
 */
namespace SCH
{
    /// <summary>
    /// GLOBALHELPERSTART
    /// </summary>
    public static class ISignalIntegrityAnalyserHelper
    {
        public static ISignalIntegrityResultSet GetResultSet(this ISignalIntegrityAnalyser signalintegrityanalyserIntf, System.Int32 argIndex)
        {
            object obj = signalintegrityanalyserIntf.Internal_GetResultSet(argIndex);
            return obj as ISignalIntegrityResultSet;
        }

        public static void AddToCrosstalk(this ISignalIntegrityAnalyser signalintegrityanalyserIntf, ISignalIntegrityResultSet argResultSet)
        {
            object obj = (object)argResultSet;
            signalintegrityanalyserIntf.AddToCrosstalk(obj);
        }

        public static System.Boolean RunCrosstalk(this ISignalIntegrityAnalyser signalintegrityanalyserIntf, System.String argFileName, TTerminationType argTermType, System.Double argR1, System.Double argR2, System.Double argC, System.Double argVCC)
        {
            // The termination type travels as its number, while the file name and the R1, R2, C
            // and VCC doubles are forwarded exactly as given.
            System.Int32 _argTermType = (System.Int32)argTermType;
            System.Boolean Result = signalintegrityanalyserIntf.RunCrosstalk(argFileName, _argTermType, argR1, argR2, argC, argVCC);
            return Result;
        }

        public static ISignalIntegrityReport GetSignalIntegrityReport(this ISignalIntegrityAnalyser signalintegrityanalyserIntf)
        {
            object obj = signalintegrityanalyserIntf.Internal_GetSignalIntegrityReport();
            return obj as ISignalIntegrityReport;
        }
    }
    /// <summary>
    /// GLOBALHELPEREND
    /// </summary>
}
