using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Represents a component (component type) on the printout document.
    /// </summary>
    public class DrawingComponentBody : DrawingDocumentObjectBase
    {
        /// <summary>
        /// The top view holds a single projection, while each side view keeps a list because one
        /// body can carry projections for several rotations.
        /// </summary>
        private ComponentBodyProjection assemblyDrawingTop;
        private List<ComponentBodyProjection> assemblyDrawingsRight;
        private List<ComponentBodyProjection> assemblyDrawingsBack;
        private List<ComponentBodyProjection> assemblyDrawingsFront;
        private List<ComponentBodyProjection> assemblyDrawingsLeft;

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawingComponentBody" /> class.
        /// </summary>
        /// <param name="document">The document.</param>
        public DrawingComponentBody(DrawingDocument document)
            : base(document)
        {
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawingComponentBody" /> class.
        /// </summary>
        /// <param name="id">The ID.</param>
        public DrawingComponentBody(int id)
            : base(id)
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        /// <summary>
        /// Gets or sets the type of the body.
        /// </summary>
        public DrawingComponentBodyType BodyType { get; set; }

        /// <summary>
        /// Gets or sets the board side.
        /// </summary>
        public BoardSide BoardSide { get; set; }

        /// <summary>
        /// Gets or sets top projection.
        /// </summary>
        public ComponentBodyProjection AssemblyDrawingTop
        {
            get { return assemblyDrawingTop; }
            set
            {
                if (assemblyDrawingTop == value)
                    return;

                assemblyDrawingTop = value;
            }
        }

        /// <summary>
        /// Gets or sets right projections.
        /// </summary>
        public List<ComponentBodyProjection> AssemblyDrawingsRight
        {
            get { return assemblyDrawingsRight; }
            set
            {
                // The setter stores the caller's list itself, so later changes to that list show
                // up here and AddRightProjection changes the caller's list.
                if (assemblyDrawingsRight == value)
                    return;

                assemblyDrawingsRight = value;
            }
        }

        /// <summary>
        /// Takes the field by reference so a null list is created in place on first add. A
        /// projection that IsEqual to an existing entry replaces it at the same index, so each list
        /// holds at most one match and keeps its order.
        /// </summary>
        private void AddProjectionToList(ref List<ComponentBodyProjection> list, ComponentBodyProjection projection)
        {
            if (list == null)
            {
                list = new List<ComponentBodyProjection>();
            }
            // IsEqual is called on the stored items, so a null projection added earlier throws
            // here on the next add.
            var itemIndex = list.FindIndex(item => item.IsEqual(projection));
            if (itemIndex >= 0)
            {
                list[itemIndex] = projection;
            }
            else
            {
                list.Add(projection);
            }
        }

        public void AddRightProjection(ComponentBodyProjection projection)
        {
            AddProjectionToList(ref assemblyDrawingsRight, projection);
        }

        public bool HasRightRotationProjection(ComponentProjectionRotation rotation)
        {
            // Only initialized projections count; an entry that exists but is not yet initialized
            // returns false. A null list also gives false.
            return assemblyDrawingsRight?.Any(x => x.EqualRotation(rotation) && x.Initialized) ?? false;
        }


        /// <summary>
        /// Gets or sets back projections.
        /// </summary>
        public List<ComponentBodyProjection> AssemblyDrawingsBack
        {
            get { return assemblyDrawingsBack; }
            set
            {
                if (assemblyDrawingsBack == value)
                    return;

                assemblyDrawingsBack = value;
            }
        }

        public void AddBackProjection(ComponentBodyProjection projection)
        {
            AddProjectionToList(ref assemblyDrawingsBack, projection);
        }

        public bool HasBackRotationProjection(ComponentProjectionRotation rotation)
        {
            return assemblyDrawingsBack?.Any(x => x.EqualRotation(rotation) && x.Initialized) ?? false;
        }

        /// <summary>
        /// Gets or sets front projections.
        /// </summary>
        public List<ComponentBodyProjection> AssemblyDrawingsFront
        {
            get { return assemblyDrawingsFront; }
            set
            {
                if (assemblyDrawingsFront == value)
                    return;

                assemblyDrawingsFront = value;
            }
        }

        public void AddFrontProjection(ComponentBodyProjection projection)
        {
            AddProjectionToList(ref assemblyDrawingsFront, projection);
        }

        public bool HasFrontRotationProjection(ComponentProjectionRotation rotation)
        {
            return assemblyDrawingsFront?.Any(x => x.EqualRotation(rotation) && x.Initialized) ?? false;
        }

        /// <summary>
        /// Gets or sets left projections.
        /// </summary>
        public List<ComponentBodyProjection> AssemblyDrawingsLeft
        {
            get { return assemblyDrawingsLeft; }
            set
            {
                if (assemblyDrawingsLeft == value)
                    return;

                assemblyDrawingsLeft = value;
            }
        }

        public void AddLeftProjection(ComponentBodyProjection projection)
        {
            AddProjectionToList(ref assemblyDrawingsLeft, projection);
        }

        public bool HasLeftRotationProjection(ComponentProjectionRotation rotation)
        {
            return assemblyDrawingsLeft?.Any(x => x.EqualRotation(rotation) && x.Initialized) ?? false;
        }

        /// <summary>
        /// Retrieves the list of projections that has not been initiated yet.
        /// </summary>
        /// <returns>List of projections.</returns>
        public IEnumerable<ComponentBodyProjection> NotInitializedProjectionsTop()
        {
            // Yields nothing when the top projection is null or already initialized, so the result
            // is never null.
            if (assemblyDrawingTop != null && !assemblyDrawingTop.Initialized)
            {
                yield return assemblyDrawingTop;
            }
        }

        /// <summary>
        /// Retrieves the list of projections that has not been initiated yet.
        /// </summary>
        /// <returns>List of projections.</returns>
        public IEnumerable<ComponentBodyProjection> NotInitializedProjectionsLeft()
        {
            // Unlike the top variant, this returns null rather than an empty sequence when no left
            // projection was ever added.
            return assemblyDrawingsLeft?.Where(x => !x.Initialized);
        }

        /// <summary>
        /// Retrieves the list of projections that has not been initiated yet.
        /// </summary>
        /// <returns>List of projections.</returns>
        public IEnumerable<ComponentBodyProjection> NotInitializedProjectionsFront()
        {
            return assemblyDrawingsFront?.Where(x => !x.Initialized);
        }

        /// <summary>
        /// Retrieves the list of projections that has not been initiated yet.
        /// </summary>
        /// <returns>List of projections.</returns>
        public IEnumerable<ComponentBodyProjection> NotInitializedProjectionsRight()
        {
            return assemblyDrawingsRight?.Where(x => !x.Initialized);
        }

        /// <summary>
        /// Retrieves the list of projections that has not been initiated yet.
        /// </summary>
        /// <returns>List of projections.</returns>
        public IEnumerable<ComponentBodyProjection> NotInitializedProjectionsBack()
        {
            return assemblyDrawingsBack?.Where(x => !x.Initialized);
        }
    }
}
