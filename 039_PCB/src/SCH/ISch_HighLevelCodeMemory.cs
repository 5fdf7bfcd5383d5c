/*
 * Typed get and set wrappers for three int-backed states of a memory designator: type, interface
 * and scope. Each setter casts its enum to int before calling the raw setter. Each getter casts
 * the raw int back to the enum.
 */
using DXP;

namespace SCH
{
	/// <summary>
	/// Holds an instance of a Memory designator
	/// </summary>
	/// <remarks>
	/// The ISch_HighLevelCodeMemory interface defines the private understanding between the designators and FPGA.
	/// </remarks>
	public interface ISch_HighLevelCodeMemory
	{
		void SetState_Type(int argValue);
		void SetState_Interface(int argValue);
		void SetState_Scope(int argValue);
		int Internal_GetState_Type();
		int Internal_GetState_Interface();
		int Internal_GetState_Scope();
	}
	public static class ISch_HighLevelCodeMemoryHelper
	{
		/// <summary>
		/// Type and Interface both take TMemoryInterfaceType, so the same enum values are valid for
		/// either state.
		/// </summary>
		public static void SetState_Type(this ISch_HighLevelCodeMemory sch_highlevelcodememoryIntf, TMemoryInterfaceType argValue)
		{
			int argValueInt = (int) argValue;
			sch_highlevelcodememoryIntf.SetState_Type(argValueInt);
		}

		public static void SetState_Interface(this ISch_HighLevelCodeMemory sch_highlevelcodememoryIntf, TMemoryInterfaceType argValue)
		{
			int argValueInt = (int) argValue;
			sch_highlevelcodememoryIntf.SetState_Interface(argValueInt);
		}

		/// <summary>
		/// Scope uses THighLevelCodeScope, unlike the other two states.
		/// </summary>
		public static void SetState_Scope(this ISch_HighLevelCodeMemory sch_highlevelcodememoryIntf, THighLevelCodeScope argValue)
		{
			int argValueInt = (int) argValue;
			sch_highlevelcodememoryIntf.SetState_Scope(argValueInt);
		}

		/// <summary>
		/// The int-to-enum cast does not validate, so a raw value with no TMemoryInterfaceType
		/// member still returns as an unnamed enum value.
		/// </summary>
		public static TMemoryInterfaceType GetState_Type(this ISch_HighLevelCodeMemory sch_highlevelcodememoryIntf)
		{
			int retValInt = sch_highlevelcodememoryIntf.Internal_GetState_Type();
			return (TMemoryInterfaceType) retValInt;
		}

		public static TMemoryInterfaceType GetState_Interface(this ISch_HighLevelCodeMemory sch_highlevelcodememoryIntf)
		{
			int retValInt = sch_highlevelcodememoryIntf.Internal_GetState_Interface();
			return (TMemoryInterfaceType) retValInt;
		}

		public static THighLevelCodeScope GetState_Scope(this ISch_HighLevelCodeMemory sch_highlevelcodememoryIntf)
		{
			int retValInt = sch_highlevelcodememoryIntf.Internal_GetState_Scope();
			return (THighLevelCodeScope) retValInt;
		}
	}
}
