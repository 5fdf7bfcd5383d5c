/*
 * Tags each wave type kind with a fixed integer, running without gaps from 0 to 17. The values are
 * set explicitly, so reordering the members would not renumber them.
 */
namespace EDP
{
    using System.Runtime.CompilerServices;
    using EDP;
    
    
    #pragma warning disable 1591
    
    public enum TWaveTypeKind
    {
        
        eWaveArrayType = 0,
        
        eWaveUnconstrainedType = 1,
        
        eWaveRecordType = 2,
        
        eWaveEnumType = 3,
        
        eWaveStdLogicType = 4,
        
        eWaveBitType = 5,
        
        eWaveRealType = 6,
        
        eWaveCharacterType = 7,
        
        eWaveIntegerType = 8,
        
        eWaveCUPLType = 9,
        
        eWaveStdLogicVectorType = 10,
        
        eWaveBitVectorType = 11,
        
        eWaveCUPLVectorType = 12,
        
        eWaveStringType = 13,
        
        eWavePhysicalType = 14,
        
        eWaveAccessType = 15,
        
        eWaveArraySubTypeType = 16,
        
        /// <summary>
        /// This is the highest value; a zeroed field reads as eWaveArrayType, not as this unknown
        /// kind.
        /// </summary>
        eWaveUnknownType = 17,
    }
}
