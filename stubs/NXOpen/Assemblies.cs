// Plain stand-in for the NX program's .NET API: assemblies (NXOpen.Assemblies) and component positioning
// (NXOpen.Positioning). A part's component assembly is a tree of components, each an instance of another part
// at a position and orientation; constraints are recorded and a move applies its transform to the components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NXOpen.Assemblies
{
    public class Component : DisplayableObject
    {
        internal readonly List<Component> children = new List<Component>();
        private readonly Dictionary<NXObject, NXObject> occurrences = new Dictionary<NXObject, NXObject>();

        internal Component(ComponentAssembly assembly, Component parent, BasePart prototype, string name, Point3d position, Matrix3x3 orientation)
        {
            DirectOwner = assembly;
            Parent = parent;
            Prototype = prototype;
            OwningPart = assembly.Owner;
            base.SetName(name ?? string.Empty);
            DisplayName = name ?? prototype?.Leaf ?? string.Empty;
            Position = position;
            Orientation = orientation;
        }

        public ComponentAssembly DirectOwner { get; }

        public Component Parent { get; }

        public string DisplayName { get; private set; }

        public string ReferenceSet { get; set; } = "Entire Part";

        public bool IsSuppressed { get; private set; }

        internal Point3d Position { get; set; }

        internal Matrix3x3 Orientation { get; set; }

        public override string JournalIdentifier => "COMPONENT " + DisplayName + " " + (uint)Tag;

        public override void SetName(string name)
        {
            base.SetName(name);
            DisplayName = name;
        }

        /// <summary>
        /// In NX, a sub-assembly occurrence has child occurrences of its own. Here the fallback
        /// returns the very Component objects of the sub-part's own assembly, so they report that
        /// part's assembly as DirectOwner and their positions are relative to it.
        /// </summary>
        public Component[] GetChildren()
        {
            // An occurrence of a sub-assembly shows the children of its part's own assembly.
            if (children.Count == 0 && Prototype is BasePart part && part.ComponentAssembly.RootComponent != null && part != OwningPart)
            {
                return part.ComponentAssembly.RootComponent.GetChildren();
            }
            return children.ToArray();
        }

        public void GetPosition(out Point3d position, out Matrix3x3 orientation)
        {
            position = Position;
            orientation = Orientation;
        }

        /// <summary>The occurrence of an object of the component's part in this component (one per object).</summary>
        public NXObject FindOccurrence(NXObject prototypeObject)
        {
            if (prototypeObject == null || prototypeObject.OwningPart != Prototype)
            {
                return null;
            }
            if (!occurrences.TryGetValue(prototypeObject, out var occurrence))
            {
                occurrence = Occurrence.Of(prototypeObject, this);
                occurrences[prototypeObject] = occurrence;
            }
            return occurrence;
        }

        public Positioning.ComponentConstraint[] GetConstraints()
            => DirectOwner.Positioner.Constraints.OfType<Positioning.ComponentConstraint>().Where(c => c.References.Any(r => r.Component == this)).ToArray();

        public void Suppress() => IsSuppressed = true;

        public void Unsuppress() => IsSuppressed = false;

        public bool CoordinateSystemShown { get; private set; } = true;

        public void HideCoordinateSystem() => CoordinateSystemShown = false;

        /// <summary>The attributes set on this instance (not on its part).</summary>
        public AttributeInformation[] GetInstanceUserAttributes() => attributes.ToArray();

        /// <summary>A component's attribute reads see its own attributes and, marked inherited, those of its part it does not set itself.</summary>
        internal override List<AttributeInformation> Readable => attributes.Concat(((Prototype as NXObject)?.attributes ?? new List<AttributeInformation>())
            .Where(p => !attributes.Any(a => a.Title == p.Title && a.Category == p.Category)).Select(p => { p.Inherited = true; return p; })).ToList();

        public void SetInstanceUserAttribute(AttributeInformation info, Update.Option option) => SetUserAttribute(info, option);

        public bool IsFixed => GetConstraints().Any(c => c.ConstraintType == Positioning.Constraint.Type.Fix);

        internal IEnumerable<Component> Descendants() => children.SelectMany(c => new[] { c }.Concat(c.Descendants()));
    }

    /// <summary>Makes occurrence copies: objects of a component's part as seen in the component.</summary>
    internal static class Occurrence
    {
        internal static NXObject Of(NXObject prototype, Component component)
        {
            NXObject copy;
            switch (prototype)
            {
                case DatumPlane plane:
                    copy = new DatumPlane(plane.Origin, plane.Normal) { Feature = plane.Feature };
                    break;
                case Point point:
                    copy = new Point(point.Coordinates);
                    break;
                case Body body:
                    copy = new Body { IsSheetBody = body.IsSheetBody, OwningFeature = body.OwningFeature };
                    break;
                default:
                    copy = new NXObject();
                    break;
            }
            copy.Prototype = prototype;
            copy.OwningPart = component.OwningPart;
            copy.SetName(prototype.Name);
            if (copy is DisplayableObject displayable)
            {
                displayable.OwningComponent = component;
            }
            return copy;
        }
    }

    public class ComponentAssembly
    {
        public enum OpenOption { WholeAssembly, ComponentOnly, OpenComponentAndParts }

        public enum OpenComponentStatus { Success, Failure }

        internal ComponentAssembly(BasePart owner)
        {
            Owner = owner;
            Positioner = new Positioning.ComponentPositioner(this);
        }

        internal BasePart Owner { get; }

        private Component root;

        /// <summary>The root component, there once the part has a component.</summary>
        public Component RootComponent => root;

        public Positioning.ComponentPositioner Positioner { get; }

        internal IEnumerable<Component> AllComponents() => root == null ? Enumerable.Empty<Component>() : root.Descendants();

        private Component Root() => root ?? (root = new Component(this, null, Owner, Owner.Leaf, new Point3d(), Matrix3x3.Identity));

        public Component AddComponent(BasePart part, string referenceSet, string componentName, Point3d basePoint, Matrix3x3 orientation, int layer, out PartLoadStatus loadStatus)
        {
            loadStatus = new PartLoadStatus();
            if (part == null)
            {
                throw new NXException(3515005, "No part to add as a component");
            }
            if (part == Owner)
            {
                throw new NXException(3515006, "A part cannot be a component of itself");
            }
            var parent = Root();
            var component = new Component(this, parent, part, componentName, basePoint, orientation) { ReferenceSet = referenceSet };
            if (layer > 0)
            {
                component.Layer = layer;
            }
            parent.children.Add(component);
            Owner.MarkModified();
            return component;
        }

        public Component AddComponent(string partToAdd, string referenceSet, string componentName, Point3d basePoint, Matrix3x3 orientation, int layer, out PartLoadStatus loadStatus)
        {
            var session = Owner.Session;
            var part = session.Parts.All.FirstOrDefault(p => string.Equals(p.FullPath, partToAdd, StringComparison.OrdinalIgnoreCase))
                ?? session.Parts.Open(partToAdd, out _);
            return AddComponent(part, referenceSet, componentName, basePoint, orientation, layer, out loadStatus);
        }

        public void RemoveComponent(Component component)
        {
            foreach (var c in AllComponents().ToArray())
            {
                c.children.Remove(component);
            }
            root?.children.Remove(component);
            Owner.MarkModified();
        }

        public void MoveComponent(Component component, Vector3d translation, Matrix3x3 rotation)
        {
            var p = component.Position;
            var rotated = rotation.Apply(new Point3d(0, 0, 0));
            component.Position = new Point3d(p.X + translation.X + rotated.X, p.Y + translation.Y + rotated.Y, p.Z + translation.Z + rotated.Z);
            component.Orientation = Matrix3x3.Multiply(component.Orientation, rotation);
            Owner.MarkModified();
        }

        /// <summary>
        /// No part is loaded here. Each component is reported Success just when it has a prototype,
        /// and the option is ignored, whereas NX actually opens the component parts as the option
        /// asks.
        /// </summary>
        public PartLoadStatus OpenComponents(OpenOption option, Component[] components, out OpenComponentStatus[] status)
        {
            status = components.Select(c => c.Prototype != null ? OpenComponentStatus.Success : OpenComponentStatus.Failure).ToArray();
            return new PartLoadStatus();
        }

        public void ReplaceReferenceSet(Component component, string referenceSet) => component.ReferenceSet = referenceSet;
    }

    /// <summary>The part's assembly builders (the type the part's AssemblyManager property gives).</summary>
    public class PartAssemblyManager
    {
        private readonly BasePart part;

        internal PartAssemblyManager(BasePart part)
        {
            this.part = part;
        }

        public AddComponentBuilder CreateAddComponentBuilder() => new AddComponentBuilder(part);

        public CreateNewComponentBuilder CreateNewComponentBuilder() => new CreateNewComponentBuilder(part);
    }

    public class AddComponentBuilder : Builder
    {
        public enum LocationType { WorkPartAbsolute, Snap, SelectCoordinateSystem, Select }

        private readonly BasePart part;
        private BasePart[] partsToAdd = new BasePart[0];
        private Point3d origin;
        private Matrix3x3 orientation = Matrix3x3.Identity;
        private readonly List<string> failures = new List<string>();
        private NXObject committed;

        internal AddComponentBuilder(BasePart part)
        {
            this.part = part;
        }

        public string ReferenceSet { get; set; }

        public int Layer { get; set; }

        public string ComponentName { get; set; }

        public LocationType InitialLocationType { get; private set; }

        public int Count { get; private set; } = 1;

        public bool ScatterOption { get; private set; }

        /// <summary>
        /// Empty in this stub. NX uses the anchor to place the added component.
        /// </summary>
        public void SetComponentAnchor(NXObject anchor) { }

        public void SetInitialLocationType(LocationType type) => InitialLocationType = type;

        public void SetCount(int count) => Count = count;

        public void SetScatterOption(bool scatter) => ScatterOption = scatter;

        public void SetPartsToAdd(BasePart[] parts) => partsToAdd = parts ?? new BasePart[0];

        public void SetInitialLocationAndOrientation(Point3d location, Matrix3x3 matrix)
        {
            origin = location;
            orientation = matrix;
        }

        public void GetAllProductInterfaceObjects(out ProductInterface.InterfaceObject[] interfaceObjects) => interfaceObjects = new ProductInterface.InterfaceObject[0];

        /// <summary>
        /// This always gives an empty list here, while NX reports the failures of the last commit.
        /// </summary>
        public ErrorList GetOperationFailures() => new ErrorList();

        /// <summary>
        /// ScatterOption and InitialLocationType are stored but not read here, so every one of the
        /// Count copies gets the same origin and orientation. NX spreads the copies apart when
        /// scatter is set.
        /// </summary>
        public override NXObject Commit()
        {
            Component last = null;
            foreach (var p in partsToAdd)
            {
                for (int i = 0; i < Count; i++)
                {
                    last = part.ComponentAssembly.AddComponent(p, ReferenceSet, ComponentName ?? p.Leaf, origin, orientation, Layer, out _);
                }
            }
            committed = last;
            return last;
        }

        public override NXObject GetCommittedObject() => committed;
    }

    /// <summary>Makes a new part file and adds it to the assembly as a component.</summary>
    public class CreateNewComponentBuilder : Builder
    {
        private readonly BasePart part;
        private NXObject committed;

        internal CreateNewComponentBuilder(BasePart part)
        {
            this.part = part;
        }

        public string ReferenceSetName { get; set; }

        public string NewComponentName { get; set; }

        public FileNew NewFile { get; set; }

        public override NXObject Commit()
        {
            if (NewFile == null)
            {
                throw new NXException(3515001, "The new component needs a file");
            }
            NewFile.MakeDisplayedPart = false;
            var newPart = (BasePart)NewFile.Commit();
            committed = part.ComponentAssembly.AddComponent(newPart, ReferenceSetName, NewComponentName, new Point3d(), Matrix3x3.Identity, -1, out _);
            return committed;
        }

        public override NXObject GetCommittedObject() => committed;
    }

    public static class ProductInterface
    {
        public class InterfaceObject : NXObject
        {
            public void GetProductInterfaceObjects() { }
        }
    }
}

namespace NXOpen.Positioning
{
    using NXOpen.Assemblies;

    public class Constraint : NXObject
    {
        public enum Type { Undefined, Touch, Concentric, Distance, Angle, Parallel, Perpendicular, Fix, Bond, Center, Fit, Align, AlignLock }

        public enum Alignment { Infer, ContraAlign, CoAlign }

        internal readonly List<ConstraintReference> references = new List<ConstraintReference>();

        public Type ConstraintType { get; set; }

        public Alignment ConstraintAlignment { get; set; }

        public Expression Expression { get; } = Expression.Number(0);

        public bool Persistent { get; internal set; }

        internal IEnumerable<ConstraintReference> References => references;

        public ConstraintReference CreateConstraintReference(NXObject movableObject, NXObject geometry, bool usesGeometryAxis, bool isIndirect, bool usePortRotate)
        {
            var reference = new ConstraintReference(movableObject as Component ?? (geometry as DisplayableObject)?.OwningComponent, geometry);
            references.Add(reference);
            return reference;
        }

        public ConstraintReference[] GetReferences() => references.ToArray();
    }

    public class ComponentConstraint : Constraint { }

    public class ConstraintReference : NXObject
    {
        internal ConstraintReference(Component component, NXObject geometry)
        {
            Component = component;
            Geometry = geometry;
        }

        internal Component Component { get; }

        public NXObject GetMovableObject() => Component;

        public NXObject GetGeometry() => Geometry;

        internal NXObject Geometry { get; }
    }

    public class ComponentPositioner
    {
        private readonly ComponentAssembly assembly;
        internal readonly List<Constraint> constraints = new List<Constraint>();
        private ComponentNetwork network;

        internal ComponentPositioner(ComponentAssembly assembly)
        {
            this.assembly = assembly;
        }

        public ConstraintCollection Constraints => new ConstraintCollection(constraints);

        public bool DisplayConstraints { get; set; }

        public void ClearNetwork() => network = null;

        public void BeginAssemblyConstraints() { }

        public void EndAssemblyConstraints() { }

        public void BeginMoveComponent() { }

        public void EndMoveComponent() { }

        public Constraint CreateConstraint(bool persistent)
        {
            // A constraint is an object of the assembly's part too (found by its name, deleted on an update).
            var c = assembly.Owner.Add(new ComponentConstraint { Persistent = persistent });
            constraints.Add(c);
            return c;
        }


        public void DeleteNonPersistentConstraints() => constraints.RemoveAll(c => !c.Persistent);

        public Network EstablishNetwork() => network = new ComponentNetwork(assembly, this);
    }

    public class ConstraintCollection : IEnumerable<Constraint>
    {
        private readonly List<Constraint> constraints;

        internal ConstraintCollection(List<Constraint> constraints)
        {
            this.constraints = constraints;
        }

        public IEnumerator<Constraint> GetEnumerator() => constraints.ToList().GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        public void Delete(Constraint constraint) => constraints.Remove(constraint);
    }

    public class Network : NXObject { }

    /// <summary>Moves its moving group by a transform when applied to the model.</summary>
    public class ComponentNetwork : Network
    {
        private readonly ComponentAssembly assembly;
        private readonly ComponentPositioner positioner;
        private NXObject[] moving = new NXObject[0];
        private Vector3d translation;
        private Matrix3x3 rotation = Matrix3x3.Identity;

        internal ComponentNetwork(ComponentAssembly assembly, ComponentPositioner positioner)
        {
            this.assembly = assembly;
            this.positioner = positioner;
        }

        public bool MoveObjectsState { get; set; }

        public void RemoveAllConstraints() => positioner.constraints.RemoveAll(c => c.References.Any(r => moving.Contains(r.Component)));

        public void SetMovingGroup(NXObject[] objects) => moving = objects ?? new NXObject[0];

        /// <summary>
        /// Empty in this stub: constraints are recorded but never solved. Components move only by
        /// the transform given to DragByTransform, when ApplyToModel runs, whereas in NX, Solve
        /// repositions the moving group to satisfy its constraints.
        /// </summary>
        public void Solve() { }

        public void BeginDrag() { }

        public void DragByTransform(Vector3d translation, Matrix3x3 rotation)
        {
            this.translation = translation;
            this.rotation = rotation;
        }

        public void EndDrag() { }

        public void ResetDisplay() { }

        public void ApplyToModel()
        {
            foreach (var c in moving.OfType<Component>())
            {
                assembly.MoveComponent(c, translation, rotation);
            }
        }
    }
}
