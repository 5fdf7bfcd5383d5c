namespace SCH
{
	/// <remarks>
	/// Represents a chart's Axis object.
	/// <br>Inherits the PrimitiveInterface.
	/// </remarks>
	public interface IAxis
	{
		object Internal_GetProperty_ParentChartInterface();
		/// <remarks>
		/// The plot this axis is a Y axis for.
		/// <br>Get/SetState.
		/// </remarks>
		object Internal_GetProperty_ParentPlot();
		/// <remarks>
		/// The plot this axis is a Y axis for.
		/// <br>Get/SetState.
		/// </remarks>
		void SetProperty_ParentPlot(object argValue);
	}
	/// <summary>
	/// Typed access to the axis's parent chart and the plot it serves as Y axis for.
	/// </summary>
	public static class IAxisHelper
	{
		public static IChart GetProperty_ParentChartInterface(this IAxis axisIntf)
		{
			object retObj = axisIntf.Internal_GetProperty_ParentChartInterface();
			return retObj as IChart;
		}

		/// <remarks>
		/// The plot this axis is a Y axis for.
		/// <br>Get/SetState.
		/// </remarks>
		public static IPlot GetProperty_ParentPlot(this IAxis axisIntf)
		{
			object retObj = axisIntf.Internal_GetProperty_ParentPlot();
			// Null when the axis has no parent plot or the object is not an IPlot.
			return retObj as IPlot;
		}

		/// <remarks>
		/// The plot this axis is a Y axis for.
		/// <br>Get/SetState.
		/// </remarks>
		public static void SetProperty_ParentPlot(this IAxis axisIntf, IPlot argValue)
		{
			// Passing null hands the host a null plot reference.
			object argValueObj = argValue;
			axisIntf.SetProperty_ParentPlot(argValueObj);
		}
	}
}
