// TEMP
namespace SolidWorks.Interop.sldworks
{
    public interface AssemblyDoc
    {
    }

    public interface Attribute
    {
    }

    public interface AttributeDef
    {
    }

    public interface Body2
    {
    }

    public interface Component2
    {
    }

    public interface Configuration
    {
    }

    public interface Curve
    {
    }

    public interface CurveParamData
    {
    }

    public interface CustomPropertyManager
    {
    }

    public interface Decal
    {
    }

    public interface Edge
    {
    }

    public interface Entity
    {
    }

    public interface ExtrudeFeatureData2
    {
    }

    public interface Face
    {
    }

    public interface Face2
    {
    }

    public interface Feature
    {
    }

    public interface FeatureManager
    {
    }

    public interface ISketchContour
    {
    }

    public interface ISketchLine
    {
    }

    public interface ISketchSegment
    {
    }

    public interface IModelDoc2
    {
    }

    public interface Loop2
    {
    }

    public interface Mate2
    {
    }

    public interface MathTransform
    {
    }

    public interface MathVector
    {
    }

    public interface ModelDoc
    {
    }

    public interface ModelDoc2
    {
    }

    public interface ModelDocExtension
    {
    }

    public interface ModelView
    {
    }

    public interface Modeler
    {
    }

    public interface Parameter
    {
    }

    public interface PartDoc
    {
    }

    public interface RenderMaterial
    {
    }

    public interface SelectData
    {
    }

    public interface SelectionMgr
    {
    }

    public interface SelectionSet
    {
    }

    public interface Sketch
    {
    }

    public interface SketchContour
    {
    }

    public interface SketchLine
    {
    }

    public interface SketchManager
    {
    }

    public interface SketchPoint
    {
    }

    public interface SketchRegion
    {
    }

    public interface SketchRelation
    {
    }

    public interface SketchSegment
    {
    }

    public interface SketchSlot
    {
    }

    public interface SldWorks
    {
    }

    public interface SplineParamData
    {
    }

    public interface Surface
    {
    }

    public interface Vertex
    {
    }

    public interface WizardHoleFeatureData2
    {
    }

    public interface MathUtility
    {
    }

}
