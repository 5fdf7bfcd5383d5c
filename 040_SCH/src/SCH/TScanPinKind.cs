/*
 * Classifies a scan pin: normal is 0, the five test pins follow at 1 to 5, then power and ground.
 */
namespace SCH
{
public enum TScanPinKind
{
eScanPinKind_Normal = 0,
eScanPinKind_TRST = 1,
eScanPinKind_TCK = 2,
eScanPinKind_TDO = 3,
eScanPinKind_TDI = 4,
eScanPinKind_TMS = 5,
eScanPinKind_Power = 6,
eScanPinKind_Ground = 7,
}
}
