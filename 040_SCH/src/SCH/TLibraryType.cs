/*
 * Lists library types numbered 0 to 12. eLibNone sits at 4 rather than 0, so the default is
 * eLibIntegrated.
 */
namespace SCH
{
public enum TLibraryType
{
eLibIntegrated = 0,
eLibSource = 1,
eLibDatafile = 2,
eLibDatabase = 3,
eLibNone = 4,
eLibQuery = 5,
eLibMelnotro = 6,
eLibDesignItems = 7,
eLibVault = 8,
eLibSimLib = 9,
eLibSimMdl = 10,
eLibSimCkt = 11,
eLibSimCir = 12,
}
}
