/*
 * Declares an option set entity with no properties of its own beyond what EntityBase provides. The
 * constructor checks the type metadata against EntityTypeId, and Reference returns a new
 * IAmfOptionSet-typed reference on each read.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    [EntityType("ec8bde03-994f-4886-bc4c-05f88f0ce82b")]
    public class AmfOptionSet : EntityBase, IAmfOptionSet
    {
        /// <summary>
        /// Same GUID as the attribute above.
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("ec8bde03-994f-4886-bc4c-05f88f0ce82b");

        public AmfOptionSet(Guid id, ITypeMetadata type): base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", nameof(type));
        }
        
        #region IEntity member implementations

        public override EntityReference Reference
        {
            get { return new EntityReference<IAmfOptionSet>(this); }
        }

        #endregion

    }
}
