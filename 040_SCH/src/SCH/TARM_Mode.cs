/*
 * Numbers seven ARM processor modes from 0 to 6, so default(TARM_Mode) is eARM_Mode_User.
 */
namespace SCH
{
public enum TARM_Mode
{
eARM_Mode_User = 0,
eARM_Mode_FIQ = 1,
eARM_Mode_IRQ = 2,
eARM_Mode_Supervisor = 3,
eARM_Mode_Abort = 4,
eARM_Mode_Undefined = 5,
eARM_Mode_System = 6,
}
}
