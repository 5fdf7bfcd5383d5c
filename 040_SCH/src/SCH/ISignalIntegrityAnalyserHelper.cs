/*
 * Typed front for a signal-integrity analyser. Result sets and the report are cast back from
 * internal getters with as, giving null on a mismatch. A result set to add to crosstalk is widened
 * to object, and RunCrosstalk turns its termination enum into an int.
 */
namespace SCH;

public static class ISignalIntegrityAnalyserHelper
{
	public static ISignalIntegrityResultSet GetResultSet(this ISignalIntegrityAnalyser signalintegrityanalyserIntf, int argIndex)
	{
		return signalintegrityanalyserIntf.Internal_GetResultSet(argIndex) as ISignalIntegrityResultSet;
	}

	public static void AddToCrosstalk(this ISignalIntegrityAnalyser signalintegrityanalyserIntf, ISignalIntegrityResultSet argResultSet)
	{
		object i = argResultSet;
		signalintegrityanalyserIntf.AddToCrosstalk(i);
	}

	public static bool RunCrosstalk(this ISignalIntegrityAnalyser signalintegrityanalyserIntf, string argFileName, TTerminationType argTermType, double argR1, double argR2, double argC, double argVCC)
	{
		// The enum's underlying integer is what crosses the interface, so reordering or
		// renumbering TTerminationType members changes what the analyser receives. R1, R2, C and
		// VCC pass unchanged.
		int i = (int)argTermType;
		return signalintegrityanalyserIntf.RunCrosstalk(argFileName, i, argR1, argR2, argC, argVCC);
	}

	public static ISignalIntegrityReport GetSignalIntegrityReport(this ISignalIntegrityAnalyser signalintegrityanalyserIntf)
	{
		return signalintegrityanalyserIntf.Internal_GetSignalIntegrityReport() as ISignalIntegrityReport;
	}
}
