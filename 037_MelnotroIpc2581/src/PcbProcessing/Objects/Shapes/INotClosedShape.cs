/*
 * Open shape exposing an end point plus Align and Reverse operations.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes {
    public interface INotClosedShape : IShape {
	    BoardPoint EndPoint { get; }

	    void Align(BoardPoint startPoint);

	    void Reverse();
    }
}
