/*
 * Five database types; SQLServer is 0, so it is the default value.
 */
namespace EDP
{
  public enum TDatabaseType
  {
    eDatabaseType_SQLServer,
    eDatabaseType_Access,
    eDatabaseType_MySQL,
    eDatabaseType_Oracle,
    eDatabaseType_Other
  }
}
