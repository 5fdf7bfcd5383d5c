using DXP;

namespace SCH
{
	/// <summary>
	///  The ISch_HighLevelCodeRoutine interface defines the private understanding between the DLL and FPGA.
	/// </summary>
	/// <remarks>
	/// FPGA HighLevel Routine designators use this interface to interact with the FPGA files.
	/// </remarks>
	public interface ISch_HighLevelCodeRoutine
	{
		/// <summary>
		/// The setters take raw integers so the host sees plain ordinal values; the helper
		/// overloads below accept the enumerations instead.
		/// </summary>
		void SetState_InterfaceMode(int argValue);
		void SetState_Scope(int argValue);
		int Internal_GetState_InterfaceMode();
		int Internal_GetState_Scope();
		/// <summary>
		///  getter & setter for interface entries
		/// </summary>
		/// <remarks>
		/// FPGA HighLevel Routine designators use this interface to interact with the FPGA files.
		/// </remarks>
		object Internal_GetEntries();
	}
	/// <summary>
	/// Converts between the enumerations and the integer ordinals the host interface uses, in both
	/// directions.
	/// </summary>
	public static class ISch_HighLevelCodeRoutineHelper
	{
		public static void SetState_InterfaceMode(this ISch_HighLevelCodeRoutine sch_highlevelcoderoutineIntf, THighLevelCodeInterfaceMode argValue)
		{
			// The enumeration's underlying integer is sent as is, so the enumeration order must
			// match the host's ordinals.
			int argValueInt = (int) argValue;
			sch_highlevelcoderoutineIntf.SetState_InterfaceMode(argValueInt);
		}

		public static void SetState_Scope(this ISch_HighLevelCodeRoutine sch_highlevelcoderoutineIntf, THighLevelCodeScope argValue)
		{
			int argValueInt = (int) argValue;
			sch_highlevelcoderoutineIntf.SetState_Scope(argValueInt);
		}

		public static THighLevelCodeInterfaceMode GetState_InterfaceMode(this ISch_HighLevelCodeRoutine sch_highlevelcoderoutineIntf)
		{
			int retValInt = sch_highlevelcoderoutineIntf.Internal_GetState_InterfaceMode();
			// Casting an integer to an enumeration never fails in C#, so a value the host adds
			// later comes back as an unnamed enumeration value.
			return (THighLevelCodeInterfaceMode) retValInt;
		}

		public static THighLevelCodeScope GetState_Scope(this ISch_HighLevelCodeRoutine sch_highlevelcoderoutineIntf)
		{
			int retValInt = sch_highlevelcoderoutineIntf.Internal_GetState_Scope();
			return (THighLevelCodeScope) retValInt;
		}

		/// <summary>
		///  getter & setter for interface entries
		/// </summary>
		/// <remarks>
		/// FPGA HighLevel Routine designators use this interface to interact with the FPGA files.
		/// </remarks>
		public static DXP.IInterfaceList GetEntries(this ISch_HighLevelCodeRoutine sch_highlevelcoderoutineIntf)
		{
			object retObj = sch_highlevelcoderoutineIntf.Internal_GetEntries();
			// Returns null if the host entry list is missing or is not a DXP.IInterfaceList.
			return retObj as DXP.IInterfaceList;
		}
	}
}
