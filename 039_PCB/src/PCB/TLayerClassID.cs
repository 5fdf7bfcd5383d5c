/*
 * Ten layer classes get implicit values 0 to 9; eLayerClass_All is zero, and inserting a member
 * would shift every later value.
 */
namespace PCB
{
	public enum TLayerClassID
	{
		 eLayerClass_All,
		 eLayerClass_Mechanical,
		 eLayerClass_Physical,
		 eLayerClass_Electrical,
		 eLayerClass_Dielectric,
		 eLayerClass_Signal,
		 eLayerClass_InternalPlane,
		 eLayerClass_SolderMask,
		 eLayerClass_Overlay,
		 eLayerClass_PasteMask
	}
}
