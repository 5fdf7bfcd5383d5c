/*
 * Two netlisters: VHDL is 0 and is the default, Verilog is 1.
 */
namespace EDP
{
  public enum TSchematicNetlister
  {
    eSchematicNetlister_VHDL,
    eSchematicNetlister_Verilog
  }
}
