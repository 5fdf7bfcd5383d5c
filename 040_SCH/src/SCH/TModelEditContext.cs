/*
 * Tells where a model is being edited, with schematic at 0 as the default.
 */
namespace SCH
{
public enum TModelEditContext
{
eModelEditContext_Schematic = 0,
eModelEditContext_Library = 1,
eModelEditContext_MelnotroLibrary = 2,
eModelEditContext_DesignItemManager = 3,
}
}
