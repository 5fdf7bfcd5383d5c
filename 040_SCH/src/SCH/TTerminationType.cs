/*
 * Eight termination choices, numbered 0 to 7 in declaration order; eNoTermination, being first, is
 * value 0 and so the default of an unset field.
 */
namespace SCH {

    // ---------------------------------------------------------------------------
    // TTerminationType
    // ---------------------------------------------------------------------------
    // Define the supported termination methods for IBIS simulations.

    public enum TTerminationType
    {
        eNoTermination,
        eSerialR,
        eParallelRVCC,
        eParallelRGND,
        eParallelRVCCGND,
        eParallelCGND,
        eRCGND,
        eParallelDiodes
    }
}
