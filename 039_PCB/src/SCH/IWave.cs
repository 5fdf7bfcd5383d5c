using DXP;

namespace SCH
{
	/// <remarks>
	/// In charts, a wave is the globally unique object (disregarding copies) that has a name; it is shown as one line in
	/// plots that have a 'Wave Table' or 'Wave Tabs' header.
	/// <br>Inherits the DesignatorInterface.
	/// </remarks>
	public interface IWave
	{
		/// <remarks>
		/// Waveform Artist
		/// </remarks>
		object Internal_GetProperty_ParentChart();
		/// <remarks>
		/// Waveform Artist
		/// </remarks>
		void SetProperty_ParentChart(object argValue);
		int Internal_GetProperty_DataType();
		void SetProperty_DataType(int argValue);
		/// <remarks>
		/// Get the minimum and maximum values of both axes for all points of this wave.
		/// <br>Utility: Only use when writing a Simulation Netlister EXE, or EXE Macro Plugin, as AD's Waveform Artist
		/// automatically determines these limits.
		/// </remarks>
		void GetState_MinMax_1(ref double argMinX, ref double argMaxX, ref double argMinY, ref double argMaxY, int argnXScaleMode, int argLogScaleBase);
		/// <remarks>
		/// Analog Sim Specific
		/// </remarks>
		bool GetRiseFallTime(ICoord argMin, ICoord argMax, ref double argRiseTime, ref double argFallTime);
		/// <remarks>
		/// Analog Sim Specific
		/// </remarks>
		bool GetLineValues(ICoord argMin, ICoord argMax, ref double argBaseVal, ref double argTopVal);
		/// <summary>
		///  Returns the topline for rectangular and trapezoidal signals.
		/// </summary>
		/// <remarks>
		/// Analog Sim Specific
		/// </remarks>
		bool GetTopLine(ICoord argMin, ICoord argMax, ref double argResult);
		bool GetMinimum(ICoord argMin, ICoord argMax, ref ICoord argResult);
		bool GetMaximum(ICoord argMin, ICoord argMax, ref ICoord argResult);
		bool GetNextPeak(int argCurrentDataPoint, int argDirection, ref ICoord argResult);
		bool GetNextTrough(int argCurrentDataPoint, int argDirection, ref ICoord argResult);
	}
	/// <summary>
	/// Wraps wave queries, turning Coord values into ICoord for the host and back again.
	/// </summary>
	public static class IWaveHelper
	{
		/// <remarks>
		/// Waveform Artist
		/// </remarks>
		public static IChart GetProperty_ParentChart(this IWave waveIntf)
		{
			object retObj = waveIntf.Internal_GetProperty_ParentChart();
			return retObj as IChart;
		}

		/// <remarks>
		/// Waveform Artist
		/// </remarks>
		public static void SetProperty_ParentChart(this IWave waveIntf, IChart argValue)
		{
			object argValueObj = argValue;
			waveIntf.SetProperty_ParentChart(argValueObj);
		}

		/// <summary>
		/// Data type moves as an integer ordinal in both directions; unknown values are kept, not
		/// rejected.
		/// </summary>
		public static TDataType GetProperty_DataType(this IWave waveIntf)
		{
			int retValInt = waveIntf.Internal_GetProperty_DataType();
			return (TDataType) retValInt;
		}

		public static void SetProperty_DataType(this IWave waveIntf, TDataType argValue)
		{
			int argValueInt = (int) argValue;
			waveIntf.SetProperty_DataType(argValueInt);
		}

		/// <remarks>
		/// Get the minimum and maximum values of both axes for all points of this wave.
		/// <br>Utility: Only use when writing a Simulation Netlister EXE, or EXE Macro Plugin, as AD's Waveform Artist
		/// automatically determines these limits.
		/// </remarks>
		public static void GetState_MinMax_1(this IWave waveIntf, ref double argMinX, ref double argMaxX, ref double argMinY, ref double argMaxY, TScaleMode argnXScaleMode, int argLogScaleBase)
		{
			// Only the scale mode is converted. The four ref bounds are written by the host
			// straight into the caller's variables.
			int argnXScaleModeInt = (int) argnXScaleMode;
			waveIntf.GetState_MinMax_1(ref argMinX, ref argMaxX, ref argMinY, ref argMaxY, argnXScaleModeInt, argLogScaleBase);
		}

		/// <remarks>
		/// Analog Sim Specific
		/// </remarks>
		public static bool GetRiseFallTime(this IWave waveIntf, Coord argMin, Coord argMax, ref double argRiseTime, ref double argFallTime)
		{
			// The Coord range limits go to the host as ICoord. The boolean result reports whether
			// the measurement succeeded, and the ref values matter only when it is true.
			ICoord argMinObj = argMin;
			ICoord argMaxObj = argMax;
			bool retVal = waveIntf.GetRiseFallTime(argMinObj, argMaxObj, ref argRiseTime, ref argFallTime);
			return retVal;
		}

		/// <remarks>
		/// Analog Sim Specific
		/// </remarks>
		public static bool GetLineValues(this IWave waveIntf, Coord argMin, Coord argMax, ref double argBaseVal, ref double argTopVal)
		{
			ICoord argMinObj = argMin;
			ICoord argMaxObj = argMax;
			bool retVal = waveIntf.GetLineValues(argMinObj, argMaxObj, ref argBaseVal, ref argTopVal);
			return retVal;
		}

		/// <summary>
		///  Returns the topline for rectangular and trapezoidal signals.
		/// </summary>
		/// <remarks>
		/// Analog Sim Specific
		/// </remarks>
		public static bool GetTopLine(this IWave waveIntf, Coord argMin, Coord argMax, ref double argResult)
		{
			ICoord argMinObj = argMin;
			ICoord argMaxObj = argMax;
			bool retVal = waveIntf.GetTopLine(argMinObj, argMaxObj, ref argResult);
			return retVal;
		}

		/// <summary>
		/// The host may replace the ref ICoord with its own implementation. It is wrapped in a new
		/// Coord so the caller always gets a Coord back, and an unchanged Coord is kept without
		/// copying.
		/// </summary>
		public static bool GetMinimum(this IWave waveIntf, Coord argMin, Coord argMax, ref Coord argResult)
		{
			ICoord argMinObj = argMin;
			ICoord argMaxObj = argMax;
			ICoord argResultObj = argResult;
			bool retVal = waveIntf.GetMinimum(argMinObj, argMaxObj, ref argResultObj);
			if (!(argResultObj is Coord))
			{
				// Builds a Coord from the host's ICoord so the cast below cannot fail when the
				// host returns another implementation.
				argResultObj = new Coord(argResultObj);
			}
			argResult = (Coord) argResultObj;
			return retVal;
		}

		public static bool GetMaximum(this IWave waveIntf, Coord argMin, Coord argMax, ref Coord argResult)
		{
			ICoord argMinObj = argMin;
			ICoord argMaxObj = argMax;
			ICoord argResultObj = argResult;
			bool retVal = waveIntf.GetMaximum(argMinObj, argMaxObj, ref argResultObj);
			if (!(argResultObj is Coord))
			{
				argResultObj = new Coord(argResultObj);
			}
			argResult = (Coord) argResultObj;
			return retVal;
		}

		/// <summary>
		/// Same wrap-back rule as GetMinimum. The data point index and direction pass through
		/// unchanged, and the meaning of the direction sign belongs to the host.
		/// </summary>
		public static bool GetNextPeak(this IWave waveIntf, int argCurrentDataPoint, int argDirection, ref Coord argResult)
		{
			ICoord argResultObj = argResult;
			bool retVal = waveIntf.GetNextPeak(argCurrentDataPoint, argDirection, ref argResultObj);
			if (!(argResultObj is Coord))
			{
				argResultObj = new Coord(argResultObj);
			}
			argResult = (Coord) argResultObj;
			return retVal;
		}

		public static bool GetNextTrough(this IWave waveIntf, int argCurrentDataPoint, int argDirection, ref Coord argResult)
		{
			ICoord argResultObj = argResult;
			bool retVal = waveIntf.GetNextTrough(argCurrentDataPoint, argDirection, ref argResultObj);
			if (!(argResultObj is Coord))
			{
				argResultObj = new Coord(argResultObj);
			}
			argResult = (Coord) argResultObj;
			return retVal;
		}
	}
}
