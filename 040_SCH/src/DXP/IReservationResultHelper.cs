/*
 * Gets and sets a reservation status, converting between TReservationStatus and the integer form
 * the interface uses. Neither direction checks the value's range.
 */
namespace DXP;

public static class IReservationResultHelper
{
    extension(IReservationResult reservationresultIntf)
    {
        public TReservationStatus GetResult()
        {
            return (TReservationStatus)reservationresultIntf.Internal_GetResult();
        }

        public void SetResult(TReservationStatus argValue)
        {
            var i = (int)argValue;
            reservationresultIntf.SetResult(i);
        }
    }
}
