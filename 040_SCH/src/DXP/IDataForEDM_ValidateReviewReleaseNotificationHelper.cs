/*
 * Converts the integer release mode from the notification data into TProjectReleaseMode. The cast
 * accepts any integer, whether or not the enum names it.
 */
namespace DXP;

public static class IDataForEDM_ValidateReviewReleaseNotificationHelper
{
    extension(IDataForEDM_ValidateReviewReleaseNotification dataforedm_validatereviewreleasenotificationIntf)
    {
        public TProjectReleaseMode GetReleaseMode()
        {
            return (TProjectReleaseMode)dataforedm_validatereviewreleasenotificationIntf.Internal_GetReleaseMode();
        }
    }
}
