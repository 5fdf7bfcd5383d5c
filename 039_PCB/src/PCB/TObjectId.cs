/*
 * Twenty-seven object kinds take implicit values 0 through 26, with eNoObject at zero so an unset
 * field reads as no object. Numbers follow declaration order, so reordering or inserting members
 * changes the value stored for every later kind.
 */
namespace PCB
{
	public enum TObjectId
	{
		 eNoObject,
		 eArcObject,
		 ePadObject,
		 eViaObject,
		 eTrackObject,
		 eTextObject,
		 eFillObject,
		 eConnectionObject,
		 eNetObject,
		 eComponentObject,
		 ePolyObject,
		 eRegionObject,
		 eComponentBodyObject,
		 eDimensionObject,
		 eCoordinateObject,
		 eClassObject,
		 eRuleObject,
		 eFromToObject,
		 eDifferentialPairObject,
		 eViolationObject,
		 eEmbeddedObject,
		 eEmbeddedBoardObject,
		 eSplitPlaneObject,
		 eTraceObject,
		 eSpareViaObject,
		 eBoardObject,
		 eBoardOutlineObject
	}
}
