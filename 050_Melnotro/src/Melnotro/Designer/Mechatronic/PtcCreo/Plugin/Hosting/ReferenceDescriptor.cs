/*
 * Holds the owner model, name, id, item type and optional assembly component path of one model
 * item. The values are either given directly or copied from a selection's model item. The static
 * Create methods return null instead of building a descriptor: a reference is turned into a
 * selection first, and a selection gives a descriptor only when it has a model item.
 */
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
    public class ReferenceDescriptor
    {
        /// <summary>
        /// componentPath may stay null, as it does for the plane references that
        /// SketchedCurveFactory builds by name with id 0.
        /// </summary>
        public ReferenceDescriptor(string name, int id, ProType referenceType, ProModel owner, ProAsmcomppath componentPath = null)
        {
            Owner = owner;
            Name = name;
            Id = id;
            ItemType = referenceType;
            ComponentPath = componentPath;
        }

        public ReferenceDescriptor(ProSelection selection)
        {
            Owner = selection.ModelItem.Owner;
            Name = selection.ModelItem.ModelItemName;
            Id = selection.ModelItem.ModelItemId;
            ItemType = selection.ModelItem.ModelItemType;
            ComponentPath = selection.Asmcomppath;
        }

        public ProModel Owner { get; set; }

        public string Name { get; set; }

        public ProType ItemType { get; set; }

        public int Id { get; set; }

        public ProAsmcomppath ComponentPath { get; set; }

        /// <summary>
        /// A null or invalid reference gives null rather than being converted to a selection.
        /// </summary>
        public static ReferenceDescriptor? Create(ProReference reference)
        {
            if (reference != null && reference.IsValid())
            {
                return Create(reference.ToSelection());
            }

            return null;
        }

        /// <summary>
        /// The null-conditional check covers both a null selection and a selection without a model
        /// item, which the selection constructor would read from.
        /// </summary>
        public static ReferenceDescriptor? Create(ProSelection selection)
        {
            if (selection?.ModelItem != null)
            {
                return new ReferenceDescriptor(selection);
            }

            return null;
        }
    }
}
