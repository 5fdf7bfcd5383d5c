/*
 * Typed wrappers over IWave for its parent chart, data type, extents and measurements. Coord
 * arguments are converted to SCH.ICoord, and ref doubles are passed straight through. Methods that
 * return a Coord by reference round-trip it through an ICoord variable and rewrap the result so
 * the caller receives a Coord.
 */
using DXP;

namespace SCH
{
    public static class IWaveHelper
    {
        public static IChart GetProperty_ParentChart(this IWave waveIntf)
        {
            return waveIntf.Internal_GetProperty_ParentChart() as IChart;
        }

        public static void SetProperty_ParentChart(this IWave waveIntf, IChart argValue)
        {
            object argValueIntf = argValue;
            waveIntf.SetProperty_ParentChart(argValueIntf);
        }

        public static TDataType GetProperty_DataType(this IWave waveIntf)
        {
            // The data-type integer is cast to TDataType without being checked against the named
            // members.
            return (TDataType) waveIntf.Internal_GetProperty_DataType();
        }

        public static void SetProperty_DataType(this IWave waveIntf, TDataType argValue)
        {
            int argValueInt = (int)argValue;
            waveIntf.SetProperty_DataType(argValueInt);
        }

        public static void GetState_MinMax_1(this IWave waveIntf, ref double argMinX, ref double argMaxX, ref double argMinY, ref double argMaxY, TScaleMode argnXScaleMode, int argLogScaleBase)
        {
            int argnXScaleModeInt = (int)argnXScaleMode;
            // Only the X scale mode is converted. The four extents come back in the caller's ref
            // variables, and argLogScaleBase passes through unchanged.
            waveIntf.GetState_MinMax_1(ref argMinX, ref argMaxX, ref argMinY, ref argMaxY, argnXScaleModeInt, argLogScaleBase);
        }

        public static bool GetRiseFallTime(this IWave waveIntf, Coord argMin, Coord argMax, ref double argRiseTime, ref double argFallTime)
        {
            SCH.ICoord argMinIntf = argMin;
            SCH.ICoord argMaxIntf = argMax;
            // The caller's ref doubles receive whatever the wave writes, and the bool is returned
            // as the wave gives it.
            return waveIntf.GetRiseFallTime(argMinIntf, argMaxIntf, ref argRiseTime, ref argFallTime);
        }

        public static bool GetLineValues(this IWave waveIntf, Coord argMin, Coord argMax, ref double argBaseVal, ref double argTopVal)
        {
            SCH.ICoord argMinIntf = argMin;
            SCH.ICoord argMaxIntf = argMax;
            return waveIntf.GetLineValues(argMinIntf, argMaxIntf, ref argBaseVal, ref argTopVal);
        }

        public static bool GetTopLine(this IWave waveIntf, Coord argMin, Coord argMax, ref double argResult)
        {
            SCH.ICoord argMinIntf = argMin;
            SCH.ICoord argMaxIntf = argMax;
            return waveIntf.GetTopLine(argMinIntf, argMaxIntf, ref argResult);
        }

        public static bool GetMinimum(this IWave waveIntf, Coord argMin, Coord argMax, ref Coord argResult)
        {
            SCH.ICoord argMinIntf = argMin;
            SCH.ICoord argMaxIntf = argMax;            
            SCH.ICoord argResultIntf = argResult;
            // The caller's Coord goes in as the initial ICoord, and the wave may replace that
            // reference.
            bool result = waveIntf.GetMinimum(argMinIntf, argMaxIntf, ref argResultIntf);
            // If the wave wrote back some other ICoord implementation, it is wrapped in a new
            // Coord so the cast below cannot throw InvalidCastException. A Coord left in place is
            // assigned back as the same object.
            if (!(argResultIntf is Coord))
            {
                argResultIntf = new Coord(argResultIntf);
            }
            argResult = (Coord)argResultIntf;
            return result;
        }

        public static bool GetMaximum(this IWave waveIntf, Coord argMin, Coord argMax, ref Coord argResult)
        {
            SCH.ICoord argMinIntf = argMin;
            SCH.ICoord argMaxIntf = argMax;
            SCH.ICoord argResultIntf = argResult;
            bool result = waveIntf.GetMaximum(argMinIntf, argMaxIntf, ref argResultIntf);
            if (!(argResultIntf is Coord))
            {
                argResultIntf = new Coord(argResultIntf);
            }
            argResult = (Coord)argResultIntf;
            return result;
        }

        /// <summary>
        /// Uses the same write-back pattern as GetMinimum, with the data point index and direction
        /// passed unchanged.
        /// </summary>
        public static bool GetNextPeak(this IWave waveIntf, int argCurrentDataPoint, int argDirection, ref Coord argResult)
        {
            SCH.ICoord argResultIntf = argResult;
            bool result = waveIntf.GetNextPeak(argCurrentDataPoint, argDirection, ref argResultIntf);
            if (!(argResultIntf is Coord))
            {
                argResultIntf = new Coord(argResultIntf);
            }
            argResult = (Coord)argResultIntf;
            return result;
        }

        public static bool GetNextTrough(this IWave waveIntf, int argCurrentDataPoint, int argDirection, ref Coord argResult)
        {
            // Mirrors GetNextPeak, including the rewrap of the returned coordinate.
            SCH.ICoord argResultIntf = argResult;
            bool result = waveIntf.GetNextTrough(argCurrentDataPoint, argDirection, ref argResultIntf);
            if (!(argResultIntf is Coord))
            {
                argResultIntf = new Coord(argResultIntf);
            }
            argResult = (Coord)argResultIntf;
            return result;
        }

    }
}
