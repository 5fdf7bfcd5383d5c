/*
 * Exposes a WPF Matrix and its inverse, with a MatrixChanged event that names the source.
 */
using System;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics
{
    public interface ITransformable
    {
        event Action<ITransformable> MatrixChanged;

        Matrix Matrix { get; }

        Matrix InvertedMatrix { get; }
    }
}
