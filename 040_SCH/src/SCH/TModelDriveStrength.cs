/*
 * Sets model drive strength: strong (0), typical (1) or weak (2).
 */
namespace SCH
{
public enum TModelDriveStrength
{
eDriveStrong = 0,
eDriveTypical = 1,
eDriveWeak = 2,
}
}
