// Stand-in for the Inventor program's object model: further members the add-in calls (point merging, global
// transactions, the error manager's message list, iMates, attribute search, splines, translators by id).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Inventor
{
    public partial class SketchPoint
    {
        /// <summary>Makes the other point coincide with this one: every curve ending at it ends here instead.</summary>
        public void Merge(SketchPoint other)
        {
            other.MoveTo(Geometry);
            Parent.Replace(other, this);
        }
    }

    public partial class PlanarSketch
    {
        /// <summary>The plane or face the sketch lies on; moving it moves the sketch to its height.</summary>
        public object PlanarEntity
        {
            get { return planarEntity; }
            set
            {
                planarEntity = value;
                var z = value is WorkPlane wp ? wp.Origin.Z : value is Face f ? f.Z : OriginPointGeometry.Z;
                OriginPointGeometry.Z = z;
            }
        }

        private object planarEntity;

        internal void Replace(SketchPoint from, SketchPoint to)
        {
            foreach (var e in Entities.ToList())
            {
                e.ReplacePoint(from, to);
            }
            Entities.Remove(from);
        }
    }

    public partial class SketchEntity
    {
        public virtual ObjectTypeEnum Type => ObjectTypeEnum.kSketchEntityObject;

        internal virtual void ReplacePoint(SketchPoint from, SketchPoint to)
        {
        }
    }

    public partial class SketchLine
    {
        public override ObjectTypeEnum Type => ObjectTypeEnum.kSketchLineObject;

        internal override void ReplacePoint(SketchPoint from, SketchPoint to)
        {
            if (StartSketchPoint == from) StartSketchPoint = to;
            if (EndSketchPoint == from) EndSketchPoint = to;
        }
    }

    public partial class SketchArc
    {
        public override ObjectTypeEnum Type => ObjectTypeEnum.kSketchArcObject;

        internal override void ReplacePoint(SketchPoint from, SketchPoint to)
        {
            if (StartSketchPoint == from) StartSketchPoint = to;
            if (EndSketchPoint == from) EndSketchPoint = to;
            if (CenterSketchPoint == from) CenterSketchPoint = to;
        }
    }

    public partial class SketchControlPointSpline
    {
        public override ObjectTypeEnum Type => ObjectTypeEnum.kSketchControlPointSplineObject;
        public BSplineCurve2d Geometry { get; internal set; }
    }

    public partial class SketchSpline
    {
        public override ObjectTypeEnum Type => ObjectTypeEnum.kSketchSplineObject;
        public BSplineCurve2d Geometry { get; internal set; }
    }

    public partial class SketchEquationCurve
    {
        public override ObjectTypeEnum Type => ObjectTypeEnum.kSketchEquationCurveObject;
        public BSplineCurve2d Geometry { get; internal set; }
    }

    /// <summary>A 2D B-spline: control points as X,Y pairs, knots and weights.</summary>
    public partial class BSplineCurve2d
    {
        public BSplineCurve2d(int degree, double[] points, double[] knots, double[] weights, bool periodic)
        {
            Degree = degree;
            Points = points;
            Knots = knots;
            Weights = weights;
            Periodic = periodic;
        }

        public int Degree { get; }
        internal double[] Points { get; }
        internal double[] Knots { get; }
        internal double[] Weights { get; }
        internal bool Periodic { get; }

        public void GetBSplineInfo(ref int order, ref int numPoles, ref int numKnots, ref bool isRational, ref bool isPeriodic, ref bool isClosed)
        {
            order = Degree + 1;
            numPoles = Points.Length / 2;
            numKnots = Knots.Length;
            isRational = Weights != null && Weights.Any(w => Math.Abs(w - 1) > 1e-12);
            isPeriodic = Periodic;
            isClosed = Periodic || (Points.Length >= 4 && Points[0] == Points[Points.Length - 2] && Points[1] == Points[Points.Length - 1]);
        }

        public void GetBSplineData(ref double[] poles, ref double[] knots, ref double[] weights)
        {
            poles = (double[])Points.Clone();
            knots = (double[])Knots.Clone();
            weights = Weights == null ? null : (double[])Weights.Clone();
        }
    }

    public partial class WorkAxis
    {
        /// <summary>The three origin axes belong to the coordinate system and cannot be deleted.</summary>
        public bool IsCoordinateSystemElement => Name == "X Axis" || Name == "Y Axis" || Name == "Z Axis";

        internal WorkAxes Owner { get; set; }

        public void Delete(bool retainDependents = false)
        {
            // retainDependents is ignored in this stub; in Inventor, true keeps the objects that
            // depend on the axis instead of deleting them with it.
            if (IsCoordinateSystemElement)
            {
                throw new InvalidOperationException("Origin axes cannot be deleted.");
            }
            Owner?.RemoveItem(this);
        }
    }

    public partial class WorkPlane
    {
        /// <summary>Turns the plane over: its Y axis (and so its normal) is reversed.</summary>
        public void FlipNormal() => YAxisVector = new UnitVector(-YAxisVector.X, -YAxisVector.Y, -YAxisVector.Z);
    }

    public partial class FixedWorkPlaneDef
    {
        internal FixedWorkPlaneDef(Point origin)
        {
            OriginPoint = origin.Copy();
        }

        public Point OriginPoint { get; }
    }

    public partial class TransactionManager
    {
        /// <summary>A transaction that also spans the documents the given one references.</summary>
        public Transaction StartGlobalTransaction(object document, string displayName) => StartTransaction(document, displayName);
    }

    public partial class ErrorManager
    {
        public bool HasErrors => Messages.Count > 0 && Errors > 0;
        public bool HasWarnings => Messages.Count > Errors;
        public bool IsMessageSectionActive { get; private set; }
        internal int Errors { get; private set; }

        /// <summary>Adds an error (terminate) or warning; shown later by Show.</summary>
        public void AddError(string message)
        {
            Messages.Add(message);
            Errors++;
        }

        /// <summary>Shows the collected messages: this stand-in writes them to the console.</summary>
        public void Show(string caption, bool allowCancel = false, bool defaultButtonOK = true)
        {
            // allowCancel and defaultButtonOK have no effect in this stub, whereas Inventor uses
            // them for the Cancel button and the default button of the dialog it shows.
            foreach (var m in Messages)
            {
                Console.WriteLine($"{caption}: {m}");
            }
        }

        public void Clear()
        {
            Messages.Clear();
            Errors = 0;
        }
    }

    public partial class PartDocument
    {
        /// <summary>
        /// Always returns true without rebuilding anything and ignores acceptErrorsAndContinue,
        /// unlike Inventor, which recomputes the part and can report a failed rebuild.
        /// </summary>
        public bool Rebuild2(bool acceptErrorsAndContinue = false) => true;
    }

    public partial class PartComponentDefinition
    {
        public iMateDefinitions iMateDefinitions { get; } = new iMateDefinitions();
    }

    public partial class iMateDefinitions : ItemList<iMateDefinition>
    {
        public iMateDefinition AddInsertiMateDefinition(object entity, string name)
        {
            var d = new iMateDefinition(this, entity) { Name = name };
            AddItem(d);
            return d;
        }

        internal void Remove(iMateDefinition d) => RemoveItem(d);
    }

    public partial class iMateDefinition
    {
        private readonly iMateDefinitions owner;

        internal iMateDefinition(iMateDefinitions owner, object entity)
        {
            this.owner = owner;
            Entity = entity;
        }

        public string Name { get; set; }
        public object Entity { get; }

        /// <summary>The component the iMate refers to; reading it fails once that entity is gone.</summary>
        public object ReferenceComponent => Entity ?? throw new InvalidOperationException("The iMate's entity is gone.");

        public void Delete() => owner.Remove(this);
    }

    public partial class AttributeManager
    {
        /// <summary>The attributes, in sets matching the name pattern, whose name matches.</summary>
        public ObjectCollection FindAttributes(string attributeSetName = "*", string attributeName = "*", object value = null)
        {
            var result = new ObjectCollection();
            foreach (var o in DocumentObjects())
            {
                foreach (AttributeSet set in o.AttributeSets)
                {
                    if (!Matches(set.Name, attributeSetName))
                    {
                        continue;
                    }
                    foreach (var a in set.Attributes.Where(a => Matches(a.Name, attributeName) && (value == null || Equals(a.Value?.ToString(), value.ToString()))))
                    {
                        result.Add(a);
                    }
                }
            }
            return result;
        }
    }

    public partial class ImportedGenericComponentDefinition
    {
        public bool IncludesAll { get; private set; }

        public void IncludeAll() => IncludesAll = true;
    }

    public partial class ApplicationAddIn
    {
        public string ClassIdString => ClientId;
    }

    public partial class ApplicationAddIns
    {
        public ApplicationAddIn get_ItemById(string clientId) => this[clientId] ?? throw new ArgumentException("No add-in " + clientId);
    }
}
