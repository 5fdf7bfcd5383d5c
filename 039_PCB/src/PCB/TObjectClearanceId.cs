/*
 * Nine object kinds for clearance take implicit values 0 to 8; eObjectClearanceID_Arc is zero, and
 * inserting members shifts later values.
 */
namespace PCB
{
	public enum TObjectClearanceId
	{
		 eObjectClearanceID_Arc,
		 eObjectClearanceID_Track,
		 eObjectClearanceID_SMDPad,
		 eObjectClearanceID_THPad,
		 eObjectClearanceID_Via,
		 eObjectClearanceID_Fill,
		 eObjectClearanceID_Poly,
		 eObjectClearanceID_Region,
		 eObjectClearanceID_Text
	}
}
