/*
 * Five track placement modes numbered 0 to 4, defaulting to ePlaceTrackNone.
 */
namespace PCB
{
	public enum TPlaceTrackMode
	{
		 ePlaceTrackNone,
		 ePlaceTrackAny,
		 ePlaceTrack9090,
		 ePlaceTrack4590,
		 ePlaceTrack90Arc
	}
}
