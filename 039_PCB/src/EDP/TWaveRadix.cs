/*
 * Gives the wave radixes fixed integers 0 to 4, so a zeroed TWaveRadix field reads as
 * eWaveRadixDefault.
 */
namespace EDP
{
    using System.Runtime.CompilerServices;
    using EDP;
    
    
    #pragma warning disable 1591

    public enum TWaveRadix
    {
        
        eWaveRadixDefault = 0,
        
        eWaveRadixDecimal = 1,
        
        eWaveRadixBinary = 2,
        
        eWaveRadixHex = 3,
        
        eWaveRadixDisassembly = 4,
    }
}
