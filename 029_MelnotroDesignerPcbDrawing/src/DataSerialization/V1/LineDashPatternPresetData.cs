/*
 * Serializable copy of a dash pattern preset, moving name, id, pattern and system flag across
 * field by field in both directions.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
	[DataContract]
	class LineDashPatternPresetData
	{
		[DataMember]
		public string Name
		{
			get;
			set;
		}

		[DataMember]
		public int Id
		{
			get;
			set;
		}

		[DataMember]
		public double[] DashPattern
		{
			get;
			set;
		}

		[DataMember]
		public bool IsSystem
		{
			get;
			set;
		}

		/// <summary>
		/// The dash array is assigned rather than copied, so both objects share one array; the same
		/// holds in ToObject.
		/// </summary>
		public static LineDashPatternPresetData FromObject(LineDashPatternPreset obj)
		{
			return new LineDashPatternPresetData
			{
				Name = obj.Name,
				Id = obj.Id,
				DashPattern = obj.DashPattern,
				IsSystem = obj.IsSystem
			};
		}

		public LineDashPatternPreset ToObject()
		{
			return new LineDashPatternPreset
			{
				Name = Name,
				Id = Id,
				DashPattern = DashPattern,
				IsSystem = IsSystem
			};
		}
	}
}
