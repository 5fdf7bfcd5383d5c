/*
 * Tells whether a sheet symbol is normal (0), a device sheet (1) or a design item (2).
 */
namespace SCH
{
public enum TSheetSymbolType
{
eSheetSymbolType_Normal = 0,
eSheetSymbolType_DeviceSheet = 1,
eSheetSymbolType_DesignItem = 2,
}
}
