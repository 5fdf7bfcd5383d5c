/*
 * Seven net topologies take implicit values 0 to 6, beginning with eNetTopology_Shortest at zero.
 */
namespace PCB
{
	public enum TNetTopology
	{
		 eNetTopology_Shortest,
		 eNetTopology_Horizontal,
		 eNetTopology_Vertical,
		 eNetTopology_DaisyChain_Simple,
		 eNetTopology_DaisyChain_MidDriven,
		 eNetTopology_DaisyChain_Balanced,
		 eNetTopology_Starburst
	}
}
