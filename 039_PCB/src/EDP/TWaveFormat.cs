/*
 * Gives the wave value display formats fixed integers 0 to 3, with the default format at 0.
 */
namespace EDP
{
    using System.Runtime.CompilerServices;
    using EDP;
    
    
    #pragma warning disable 1591

    public enum TWaveFormat
    {
        
        eWaveFormatDefault = 0,
        
        eWaveFormatLiteral = 1,
        
        eWaveFormatNumeric = 2,
        
        eWaveFormatSignedNumeric = 3,
    }
}
