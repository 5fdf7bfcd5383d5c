/*
 * Exposes shape preprocessing as a MEF export of IDesignShapeService, passing each shape to
 * Correct and returning its result.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    [Export(typeof(IDesignShapeService))]
    internal class SwDesignShapeService : IDesignShapeService
    {
        public GeometricShape PreprocessShape(GeometricShape shape)
        {
            return shape.Correct();
        }
    }
}
