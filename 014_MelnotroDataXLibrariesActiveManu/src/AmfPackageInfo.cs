/*
 * Records the links of a package entity: workspace, project and two attachment ids as nullable
 * Guids, a HasPcbSource flag, and source and fab item references to IAmfVaultItemId entities.
 * Nullable values are read untyped and passed through ConvertToNullable<T>, while the two item
 * references are read with the typed GetPropertyValue. Getters pass EntityTypeId, but every setter
 * writes by nameof key alone.
 */
using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
    [EntityType("39cbdbbd-83b4-4330-8ffe-872280799583")]
    public class AmfPackageInfo : EntityBase, IAmfPackageInfo
    {
        public static readonly Guid EntityTypeId = new Guid("39cbdbbd-83b4-4330-8ffe-872280799583");

        public AmfPackageInfo(Guid id, ITypeMetadata type): base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
                throw new ArgumentException("Invalid type metadata", nameof(type));
        }
        
        #region IEntity member implementations

        public override EntityReference Reference
        {
            get { return new EntityReference<IAmfPackageInfo>(this); }
        }

        #endregion



        #region IAmfPackageInfo member implementations
           
        public Guid? WorkspaceId
        {
            // WorkspaceId, ProjectId and both attachment ids are Guid? values, and a setter passes
            // null on unchanged.
            get { return ConvertToNullable<Guid>(GetPropertyValue(nameof(WorkspaceId), EntityTypeId)); }
            set { SetPropertyValue(nameof(WorkspaceId), value); }
        }

        public IEntityReference<IAmfVaultItemId> SrcItem
        {
            // SrcItem and FabItem share the IEntityReference<IAmfVaultItemId> type, so only the
            // property name decides which stored slot a reference goes to.
            get { return GetPropertyValue<IEntityReference<IAmfVaultItemId>>(nameof(SrcItem), EntityTypeId); }
            set { SetPropertyValue(nameof(SrcItem), value); }
        }

        public Guid? ProjectId
        {
            get { return ConvertToNullable<Guid>(GetPropertyValue(nameof(ProjectId), EntityTypeId)); }
            set { SetPropertyValue(nameof(ProjectId), value); }
        }

        public Guid? PcbPicture3dAttachmentId
        {
            get { return ConvertToNullable<Guid>(GetPropertyValue(nameof(PcbPicture3dAttachmentId), EntityTypeId)); }
            set { SetPropertyValue(nameof(PcbPicture3dAttachmentId), value); }
        }

        public Guid? PcbFabPackageAttachmentId
        {
            get { return ConvertToNullable<Guid>(GetPropertyValue(nameof(PcbFabPackageAttachmentId), EntityTypeId)); }
            set { SetPropertyValue(nameof(PcbFabPackageAttachmentId), value); }
        }

        public Boolean? HasPcbSource
        {
            // HasPcbSource is read independently of SrcItem, and the class derives neither from
            // the other.
            get { return ConvertToNullable<Boolean>(GetPropertyValue(nameof(HasPcbSource), EntityTypeId)); }
            set { SetPropertyValue(nameof(HasPcbSource), value); }
        }

        public IEntityReference<IAmfVaultItemId> FabItem
        {
            get { return GetPropertyValue<IEntityReference<IAmfVaultItemId>>(nameof(FabItem), EntityTypeId); }
            set { SetPropertyValue(nameof(FabItem), value); }
        }
          
        #endregion

    }
}
