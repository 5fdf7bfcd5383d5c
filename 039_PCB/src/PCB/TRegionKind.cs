/*
 * Five region kinds valued 0 to 4, with eRegionKind_Copper as the default.
 */
namespace PCB
{
	public enum TRegionKind
	{
		 eRegionKind_Copper,
		 eRegionKind_Cutout,
		 eRegionKind_NamedRegion,
		 eRegionKind_BoardCutout,
		 eRegionKind_Cavity
	}
}
