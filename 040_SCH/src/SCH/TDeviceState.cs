/*
 * Gives a device's state, where 0 is unknown and the four programmed states from 2 to 5 differ by
 * read and write protection.
 */
namespace SCH
{
public enum TDeviceState
{
eDeviceState_Unknown = 0,
eDeviceState_Reset = 1,
eDeviceState_Programmed = 2,
eDeviceState_Programmed_ReadProtected = 3,
eDeviceState_Programmed_WriteProtected = 4,
eDeviceState_Programmed_ReadWriteProtected = 5,
}
}
