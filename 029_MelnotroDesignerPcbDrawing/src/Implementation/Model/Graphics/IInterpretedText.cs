/*
 * Text that pairs a settable Pattern with a read-only CompiledText, with change notification and
 * typed cloning.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics
{
    public interface IInterpretedText : INotifyPropertyChanged, ICloneable<IInterpretedText>
    {
        string Pattern { get; set; }

        string CompiledText { get; }
    }
}
