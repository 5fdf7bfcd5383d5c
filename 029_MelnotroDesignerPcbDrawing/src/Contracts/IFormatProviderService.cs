/*
 * Format painter contract: check support, test whether a source's format can go onto a target,
 * apply it, and copy or paste formats.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IFormatProviderService
    {
        bool Supports(object item);
        bool CanApplyFormat(object source, object target, bool checkIfSame);
        void ApplyFormat(DrawingDocument document, object source, object target);
        void Copy(object source);
        void Paste(DrawingDocument document, object source);
    }
}
