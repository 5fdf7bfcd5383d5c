/*
 * Tells whether a simulation view waveform holds poles or zeros; the members take default values 0
 * and 1.
 */
namespace SCH {

    // ---------------------------------------------------------------------------
    // TSimViewPZType
    // ---------------------------------------------------------------------------

    public enum TSimViewPZType
    {
        eSimViewPZType_Pole, // Pole waveform
        eSimViewPZType_Zero  // Zero waveform
    }
}
