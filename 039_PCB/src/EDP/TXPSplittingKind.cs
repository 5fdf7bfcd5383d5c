/*
 * Gives three split modes fixed integers; xskNone, at 0, is the default value.
 */
namespace EDP
{
    using System.Runtime.CompilerServices;
    using EDP;
    
    
    #pragma warning disable 1591
    
    public enum TXPSplittingKind
    {
        
        xskNone = 0,
        
        xskHorizontal = 1,
        
        xskVertical = 2,
    }
}
