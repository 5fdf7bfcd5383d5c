/*
 * MEF-exported factory that returns a new ArcAngleEditor over the given target and second segment
 * on every call, so editors share no state.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.PropertiesEditors;

[Export(typeof(IPropertyEditorsFactory))]
public class PropertyEditorsFactory : IPropertyEditorsFactory
{
	public IArcAngleEditor NewArcAngleEditor(DrawingPolySegment targetSegment, DrawingPolySegment secondSegment)
	{
		return new ArcAngleEditor(targetSegment, secondSegment);
	}
}
