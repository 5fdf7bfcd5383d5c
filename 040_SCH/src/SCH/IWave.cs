/*
 * Declares a late-bound COM dispatch interface for a wave object that extends IPrimitive. Each
 * member is called through IDispatch by its DispId, and the MarshalAs attributes fix how values
 * cross to the server: BSTR strings, VARIANT_BOOL flags, 32-bit integers, and single or double
 * floats. Point data is reached by index, with real and imaginary parts read and written
 * separately for X and Y, while whole points are added or inserted with double components. Several
 * members hand results back through ref parameters, so callers pass variables that the call fills
 * in.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
	/// <summary>
	/// IsIDispatch means no vtable layout is used, so member order here does not matter, but every
	/// DispId must match the id the COM server gives the same member or Invoke reaches a different
	/// member or fails.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IWave : IPrimitive
	{
		/// <summary>
		/// Internal_ getters return the parent as an untyped IDispatch object. EditorBrowsable
		/// Never only hides a member from IntelliSense; it stays callable.
		/// </summary>
		[DispId(507238)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Internal_GetProperty_ParentChart();
		[DispId(507239)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetProperty_ParentChart([MarshalAs(UnmanagedType.IDispatch), In] object argValue);
		/// <summary>
		/// Name, YUnits and Hint each travel as BSTR strings, with a separate getter and setter per
		/// property.
		/// </summary>
		[DispId(507240)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetProperty_Name();
		[DispId(507241)]
		void SetProperty_Name([MarshalAs(UnmanagedType.BStr), In] string argValue);
		[DispId(507242)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetProperty_YUnits();
		[DispId(507243)]
		void SetProperty_YUnits([MarshalAs(UnmanagedType.BStr), In] string argValue);
		[DispId(507244)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetProperty_Hint();
		[DispId(507245)]
		void SetProperty_Hint([MarshalAs(UnmanagedType.BStr), In] string argValue);
		/// <summary>
		/// The data type crosses as a plain I4 integer and no enum is declared for it here.
		/// </summary>
		[DispId(507246)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.I4)]
		int Internal_GetProperty_DataType();
		[DispId(507247)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetProperty_DataType([MarshalAs(UnmanagedType.I4), In] int argValue);
		/// <summary>
		/// The count of points is the range the indexed accessors below work over; their argIndex
		/// is an I4 like this count.
		/// </summary>
		[DispId(507248)]
		[return: MarshalAs(UnmanagedType.I4)]
		int GetProperty_PointCount();
		/// <summary>
		/// Per-point getters return single-precision R4 values, while AddPoint and InsertPoint take
		/// R8 doubles, so a component added as a double reads back here only to float precision.
		/// </summary>
		[DispId(507249)]
		[return: MarshalAs(UnmanagedType.R4)]
		float GetProperty_XReal([MarshalAs(UnmanagedType.I4), In] int argIndex);
		[DispId(507250)]
		[return: MarshalAs(UnmanagedType.R4)]
		float GetProperty_XImag([MarshalAs(UnmanagedType.I4), In] int argIndex);
		/// <summary>
		/// XPlot and YPlot have getters only, and no setter is declared for them.
		/// </summary>
		[DispId(507251)]
		[return: MarshalAs(UnmanagedType.R4)]
		float GetProperty_XPlot([MarshalAs(UnmanagedType.I4), In] int argIndex);
		[DispId(507252)]
		[return: MarshalAs(UnmanagedType.R4)]
		float GetProperty_YReal([MarshalAs(UnmanagedType.I4), In] int argIndex);
		[DispId(507253)]
		[return: MarshalAs(UnmanagedType.R4)]
		float GetProperty_YImag([MarshalAs(UnmanagedType.I4), In] int argIndex);
		[DispId(507254)]
		[return: MarshalAs(UnmanagedType.R4)]
		float GetProperty_YPlot([MarshalAs(UnmanagedType.I4), In] int argIndex);
		/// <summary>
		/// Each setter writes one component of the point at argIndex, so setting a full complex
		/// point takes separate calls for the real and imaginary parts.
		/// </summary>
		[DispId(507255)]
		void SetProperty_XReal([MarshalAs(UnmanagedType.I4), In] int argIndex, [MarshalAs(UnmanagedType.R4), In] float argValue);
		[DispId(507256)]
		void SetProperty_XImag([MarshalAs(UnmanagedType.I4), In] int argIndex, [MarshalAs(UnmanagedType.R4), In] float argValue);
		[DispId(507257)]
		void SetProperty_YReal([MarshalAs(UnmanagedType.I4), In] int argIndex, [MarshalAs(UnmanagedType.R4), In] float argValue);
		[DispId(507258)]
		void SetProperty_YImag([MarshalAs(UnmanagedType.I4), In] int argIndex, [MarshalAs(UnmanagedType.R4), In] float argValue);
		/// <summary>
		/// YValue takes an X coordinate and XValue takes a Y coordinate, both by value as doubles,
		/// and each returns a double.
		/// </summary>
		[DispId(507259)]
		[return: MarshalAs(UnmanagedType.R8)]
		double GetProperty_YValue([MarshalAs(UnmanagedType.R8), In] double argXValue);
		[DispId(507260)]
		[return: MarshalAs(UnmanagedType.R8)]
		double GetProperty_XValue([MarshalAs(UnmanagedType.R8), In] double argYValue);
		/// <summary>
		/// Both complex flags are read-only here; SetDataIndeces below takes a matching pair of
		/// flags.
		/// </summary>
		[DispId(507261)]
		[return: MarshalAs(UnmanagedType.VariantBool)]
		bool GetProperty_XComplex();
		[DispId(507262)]
		[return: MarshalAs(UnmanagedType.VariantBool)]
		bool GetProperty_YComplex();
		/// <summary>
		/// AddPoint takes all four components and returns an I4, while InsertPoint takes the same
		/// components plus argIndex and returns nothing.
		/// </summary>
		[DispId(507263)]
		[return: MarshalAs(UnmanagedType.I4)]
		int AddPoint([MarshalAs(UnmanagedType.R8), In] double argRealX, [MarshalAs(UnmanagedType.R8), In] double argImagX, [MarshalAs(UnmanagedType.R8), In] double argRealY, [MarshalAs(UnmanagedType.R8), In] double argImagY);
		[DispId(507264)]
		void InsertPoint([MarshalAs(UnmanagedType.R8), In] double argRealX, [MarshalAs(UnmanagedType.R8), In] double argImagX, [MarshalAs(UnmanagedType.R8), In] double argRealY, [MarshalAs(UnmanagedType.R8), In] double argImagY, [MarshalAs(UnmanagedType.I4), In] int argIndex);
		[DispId(507265)]
		void ClearPoints();
		/// <summary>
		/// The four ref doubles are in/out, so callers pass variables and read the minimum and
		/// maximum X and Y from them after the call.
		/// </summary>
		[DispId(507266)]
		void GetState_MinMax([MarshalAs(UnmanagedType.R8)] ref double argMinX, [MarshalAs(UnmanagedType.R8)] ref double argMaxX, [MarshalAs(UnmanagedType.R8)] ref double argMinY, [MarshalAs(UnmanagedType.R8)] ref double argMaxY);
		/// <summary>
		/// Hidden variant of GetState_MinMax with two extra I4 inputs for the X scale mode and the
		/// log scale base.
		/// </summary>
		[DispId(507267)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void GetState_MinMax_1([MarshalAs(UnmanagedType.R8)] ref double argMinX, [MarshalAs(UnmanagedType.R8)] ref double argMaxX, [MarshalAs(UnmanagedType.R8)] ref double argMinY, [MarshalAs(UnmanagedType.R8)] ref double argMaxY, [MarshalAs(UnmanagedType.I4), In] int argnXScaleMode, [MarshalAs(UnmanagedType.I4), In] int argLogScaleBase);
		/// <summary>
		/// The analysis members from here on take ICoord bounds marshalled as COM interface
		/// pointers, return a VARIANT_BOOL, and write their numeric results into ref doubles.
		/// </summary>
		[DispId(507268)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.VariantBool)]
		bool GetRiseFallTime([MarshalAs(UnmanagedType.Interface), In] ICoord argMin, [MarshalAs(UnmanagedType.Interface), In] ICoord argMax, [MarshalAs(UnmanagedType.R8)] ref double argRiseTime, [MarshalAs(UnmanagedType.R8)] ref double argFallTime);
		[DispId(507269)]		[EditorBrowsable(EditorBrowsableState.Never)]		[return: MarshalAs(UnmanagedType.VariantBool)]
		bool GetLineValues([MarshalAs(UnmanagedType.Interface), In] ICoord argMin, [MarshalAs(UnmanagedType.Interface), In] ICoord argMax, [MarshalAs(UnmanagedType.R8)] ref double argBaseVal, [MarshalAs(UnmanagedType.R8)] ref double argTopVal);
		[DispId(507270)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.VariantBool)]
		bool GetTopLine([MarshalAs(UnmanagedType.Interface), In] ICoord argMin, [MarshalAs(UnmanagedType.Interface), In] ICoord argMax, [MarshalAs(UnmanagedType.R8)] ref double argResult);
		[DispId(507271)]
		void SetDataIndeces([MarshalAs(UnmanagedType.VariantBool), In] bool argnXComplexFlag, [MarshalAs(UnmanagedType.VariantBool), In] bool argYComplexFlag);
		/// <summary>
		/// The result arrives through a ref ICoord, so the reference the caller passes in may be
		/// replaced by the call.
		/// </summary>
		[DispId(508094)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.VariantBool)]
		bool GetMinimum([MarshalAs(UnmanagedType.Interface), In] ICoord argMin, [MarshalAs(UnmanagedType.Interface), In] ICoord argMax, [MarshalAs(UnmanagedType.Interface)] ref ICoord argResult);
		[DispId(508095)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.VariantBool)]
		bool GetMaximum([MarshalAs(UnmanagedType.Interface), In] ICoord argMin, [MarshalAs(UnmanagedType.Interface), In] ICoord argMax, [MarshalAs(UnmanagedType.Interface)] ref ICoord argResult);
		/// <summary>
		/// Peak and trough searches start from an integer point position and an integer direction
		/// rather than from ICoord bounds.
		/// </summary>
		[DispId(508096)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.VariantBool)]
		bool GetNextPeak([MarshalAs(UnmanagedType.I4), In] int argCurrentDataPoint, [MarshalAs(UnmanagedType.I4), In] int argDirection, [MarshalAs(UnmanagedType.Interface)] ref ICoord argResult);
		[DispId(508097)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.VariantBool)]
		bool GetNextTrough([MarshalAs(UnmanagedType.I4), In] int argCurrentDataPoint, [MarshalAs(UnmanagedType.I4), In] int argDirection, [MarshalAs(UnmanagedType.Interface)] ref ICoord argResult);
	}
}
