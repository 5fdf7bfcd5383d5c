/*
 * Property holders for fillet and chamfer feature settings: a name, a size value (radius or
 * distance) and the geometry item it applies to.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoApi
{
	public class ProFeatureParameters
	{
		public class FilletParameters
		{
			public string Name { get; set; }
			public double Radius { get; set; }
			public CreoApp.CreoHost.ProGeometryItem Curve { get; set; }
		};

		public class ChamferParameters
		{
			public string Name { get; set; }
			public double Distance { get; set; }
			public CreoApp.CreoHost.ProGeometryItem Curve { get; set; }
		};
	}
}
