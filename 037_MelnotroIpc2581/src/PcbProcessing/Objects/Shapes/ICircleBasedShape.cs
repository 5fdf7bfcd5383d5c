/*
 * Shape defined by a centre point and a radius, on top of IShape.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes {
    public interface ICircleBasedShape : IShape {
        InternalMeasure Radius { get; }

        BoardPoint CenterPoint { get; }
    }
}
