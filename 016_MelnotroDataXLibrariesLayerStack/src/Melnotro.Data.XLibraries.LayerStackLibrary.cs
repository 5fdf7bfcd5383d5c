/*
 * Defines the layer entity types of a layer stack as interface and class pairs over EntityBase,
 * each pair tagged with an EntityType GUID that equals its class's static EntityTypeId. Each class
 * constructor hands its id and metadata up the inheritance chain and then checks the metadata
 * against its own id, so one construction runs every check from AbstractLayer down to the concrete
 * class. Properties hold no fields: getters read through GetPropertyValue with a property name and
 * the declaring class's id and cast the result, while setters write through SetPropertyValue by
 * name alone. Two enums supply the placement and orientation values, and MelnotroLayerStackLibrary
 * exposes this assembly and a lazily built strong-type provider factory over it.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using System.ComponentModel;

namespace Melnotro.Data.XLibraries.LayerStackLibrary
{
    /// <summary>
    /// Root of the layer interfaces: every other interface here derives from it, directly or
    /// through another layer interface, so all layers expose Comment.
    /// </summary>
    [EntityType("5ee2359d-ad77-4dad-bd77-5a2334695235")]
    public interface IAbstractLayer : IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        /// <summary>
        /// Backed by the "Comment" property key in AbstractLayer, which every layer class inherits.
        /// </summary>
        string Comment
        {
            get;
            set;
        }
        #endregion
    }

    /// <summary>
    /// Base of every layer class here; its attribute GUID and EntityTypeId carry the same value, as
    /// they do in each class below.
    /// </summary>
    [EntityType("5ee2359d-ad77-4dad-bd77-5a2334695235")]
    public class AbstractLayer : EntityBase, IAbstractLayer
    {
        /// <summary>
        /// Each derived class declares a static field of the same name that hides this one, and
        /// inside a class body the unqualified name binds to that class's own field, so Comment
        /// passes this id even when the instance is a PlaneLayer.
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("5ee2359d-ad77-4dad-bd77-5a2334695235");

        /// <summary>
        /// The base constructor runs before the check, so EntityBase receives the metadata first; a
        /// metadata that fails any level's check throws only after every base level has accepted
        /// it.
        /// </summary>
        public AbstractLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // Every derived constructor repeats this test with its own id, so for new
            // CoreLayer(id, type) the metadata is tested against the AbstractLayer, PhysicalLayer,
            // DielectricLayer, IsolationLayer and CoreLayer ids in that order.
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        /// <summary>
        /// Builds a new EntityReference on each read; derived classes override it with their own
        /// interface, so virtual dispatch gives the reference typed by the instance's own class
        /// interface.
        /// </summary>
        public override EntityReference Reference => new EntityReference<IAbstractLayer>(this);

        #region Component Item Parameters
        public string Comment
        {
            // The cast yields null when the stored value is null and throws InvalidCastException
            // when it is a non-string.
            get { return (string)GetPropertyValue("Comment", EntityTypeId); }
            // Only the name is passed on write, while the getter also passes the type id.
            set { SetPropertyValue("Comment", value); }
        }
        #endregion
    }
    #region Enums
    /// <summary>
    /// Description texts act as display labels; with implicit values None is 0 and the default,
    /// labelled "Not allowed", BodyUp is 1 ("Top") and BodyDown is 2 ("Bottom").
    /// </summary>
    [EnumType("36e22943-8d15-40bd-b8f1-05495ab9207c")]
    public enum EComponentPlacement
    {
        [Description("Not allowed")]
        None,
        [Description("Top")]
        BodyUp,
        [Description("Bottom")]
        BodyDown,
    }
    /// <summary>
    /// Above is 0 and so the default, Below is 1; FoilLayer and its subclasses read it through
    /// CopperOrientation.
    /// </summary>
    [EnumType("2c73ad0c-1e8a-4596-b35c-33ce180248c2")]
    public enum ECopperOrientation
    {
        [Description("Above")]
        Above,
        [Description("Below")]
        Below,
    }
    #endregion
    
    /// <summary>
    /// Adds no members; repeating IEntity and IEntityDefinition in the base list, as every
    /// interface below does, changes nothing since they are already inherited.
    /// </summary>
    [EntityType("7a47e6b3-b591-41f7-a27b-8c6b0477e458")]
    public interface IMechanical : IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        #endregion
    }

    /// <summary>
    /// Differs from AbstractLayer only by its type id check and the interface of its reference.
    /// </summary>
    [EntityType("7a47e6b3-b591-41f7-a27b-8c6b0477e458")]
    public class Mechanical : AbstractLayer, IMechanical
    {
        /// <summary>
        /// Hides AbstractLayer.EntityTypeId; each class below declares a hiding field in the same
        /// way.
        /// </summary>
        public static readonly Guid EntityTypeId = new Guid("7a47e6b3-b591-41f7-a27b-8c6b0477e458");

        public Mechanical(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<IMechanical>(this);

        #region Component Item Parameters
        #endregion
    }
    
    /// <summary>
    /// Declares Material as object, while IPhysicalLayer declares a string Material; OverlayLayer
    /// sits directly under AbstractLayer, so the two never meet on one class.
    /// </summary>
    [EntityType("c7ef040e-8d00-490b-b00c-a7e7823ff174")]
    public interface IOverlayLayer : IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        object Material
        {
            get;
            set;
        }
        #endregion
    }

    [EntityType("c7ef040e-8d00-490b-b00c-a7e7823ff174")]
    public class OverlayLayer : AbstractLayer, IOverlayLayer
    {
        public static readonly Guid EntityTypeId = new Guid("c7ef040e-8d00-490b-b00c-a7e7823ff174");

        public OverlayLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<IOverlayLayer>(this);

        #region Component Item Parameters
        public object Material
        {
            // Returns the stored value with no cast, so a value of any type, or null, comes back
            // unchanged.
            get { return GetPropertyValue("Material", EntityTypeId); }
            set { SetPropertyValue("Material", value); }
        }
        #endregion
    }
    
    /// <summary>
    /// No members beyond IAbstractLayer; only its type id sets it apart.
    /// </summary>
    [EntityType("e6a36257-b90f-45e5-9f8d-a213ecdb687c")]
    public interface IPasteMask : IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        #endregion
    }

    [EntityType("e6a36257-b90f-45e5-9f8d-a213ecdb687c")]
    public class PasteMask : AbstractLayer, IPasteMask
    {
        public static readonly Guid EntityTypeId = new Guid("e6a36257-b90f-45e5-9f8d-a213ecdb687c");

        public PasteMask(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<IPasteMask>(this);

        #region Component Item Parameters
        #endregion
    }
    
    /// <summary>
    /// Base of the dielectric, PE, copper plating and foil branches; Thickness is not nullable,
    /// unlike the nullable values added further down.
    /// </summary>
    [EntityType("daa9eccc-0064-462d-854e-0b9e829ef563")]
    public interface IPhysicalLayer : IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        string Note
        {
            get;
            set;
        }

        LengthValue Thickness
        {
            get;
            set;
        }

        string Material
        {
            get;
            set;
        }
        #endregion
    }

    [EntityType("daa9eccc-0064-462d-854e-0b9e829ef563")]
    public class PhysicalLayer : AbstractLayer, IPhysicalLayer
    {
        public static readonly Guid EntityTypeId = new Guid("daa9eccc-0064-462d-854e-0b9e829ef563");

        public PhysicalLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<IPhysicalLayer>(this);

        #region Component Item Parameters
        public string Note
        {
            get { return (string)GetPropertyValue("Note", EntityTypeId); }
            set { SetPropertyValue("Note", value); }
        }

        /// <summary>
        /// LengthValue appears as LengthValue? elsewhere, so it is a struct and this getter's cast
        /// is an unbox with no null path.
        /// </summary>
        public LengthValue Thickness
        {
            // If GetPropertyValue returns null the unbox throws NullReferenceException rather than
            // giving a default, whereas the LengthValue? reads in BikiniCoverlayLayer and
            // PlaneLayer return null.
            get { return (LengthValue)GetPropertyValue("Thickness", EntityTypeId); }
            set { SetPropertyValue("Thickness", value); }
        }

        public string Material
        {
            // Several subclasses redeclare Material as object over the same "Material" name; a
            // non-string value stored through one of those setters makes this string cast throw
            // InvalidCastException.
            get { return (string)GetPropertyValue("Material", EntityTypeId); }
            set { SetPropertyValue("Material", value); }
        }
        #endregion
    }
    
    /// <summary>
    /// Adds no members; it is a sibling of PhysicalLayer, so it has no Thickness or Note.
    /// </summary>
    [EntityType("4af561f4-6919-43d8-942a-d3579b371c26")]
    public interface IUnknownLayer : IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        #endregion
    }

    [EntityType("4af561f4-6919-43d8-942a-d3579b371c26")]
    public class UnknownLayer : AbstractLayer, IUnknownLayer
    {
        public static readonly Guid EntityTypeId = new Guid("4af561f4-6919-43d8-942a-d3579b371c26");

        public UnknownLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<IUnknownLayer>(this);

        #region Component Item Parameters
        #endregion
    }
    
    /// <summary>
    /// Base of the solder mask, coverlay and both isolation branches; its three values are
    /// nullable, so each can be absent.
    /// </summary>
    [EntityType("56eb1ca5-014a-4387-a43e-1485f44f081e")]
    public interface IDielectricLayer : IPhysicalLayer, IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        FrequencyValue? Frequency
        {
            get;
            set;
        }

        DimensionlessValue? LossTangent
        {
            get;
            set;
        }

        DimensionlessValue? DielectricConstant
        {
            get;
            set;
        }
        #endregion
    }

    [EntityType("56eb1ca5-014a-4387-a43e-1485f44f081e")]
    public class DielectricLayer : PhysicalLayer, IDielectricLayer
    {
        public static readonly Guid EntityTypeId = new Guid("56eb1ca5-014a-4387-a43e-1485f44f081e");

        /// <summary>
        /// For a DielectricLayer the metadata passes three checks: AbstractLayer, PhysicalLayer,
        /// then this one.
        /// </summary>
        public DielectricLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<IDielectricLayer>(this);

        #region Component Item Parameters
        public FrequencyValue? Frequency
        {
            // A null stored value reads as null through the nullable cast; a boxed FrequencyValue
            // unboxes to a value.
            get { return (FrequencyValue?)GetPropertyValue("Frequency", EntityTypeId); }
            set { SetPropertyValue("Frequency", value); }
        }

        public DimensionlessValue? LossTangent
        {
            // Passes DielectricLayer's id, also when read on a subclass such as CoreLayer.
            get { return (DimensionlessValue?)GetPropertyValue("LossTangent", EntityTypeId); }
            set { SetPropertyValue("LossTangent", value); }
        }

        public DimensionlessValue? DielectricConstant
        {
            // Same nullable pattern as LossTangent, under its own property name.
            get { return (DimensionlessValue?)GetPropertyValue("DielectricConstant", EntityTypeId); }
            set { SetPropertyValue("DielectricConstant", value); }
        }
        #endregion
    }
    
    /// <summary>
    /// Redeclares Material as object, hiding IPhysicalLayer's string Material, so the type a caller
    /// sees depends on which interface it holds.
    /// </summary>
    [EntityType("8de65238-89ed-47c5-bbf8-0f6f02d1899c")]
    public interface IBikiniCoverlayLayer : IDielectricLayer, IPhysicalLayer, IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        /// <summary>
        /// Nullable, so the coverlay expansion can be left unset and read back as null.
        /// </summary>
        LengthValue? CoverlayExpansion
        {
            get;
            set;
        }

        object Material
        {
            get;
            set;
        }
        #endregion
    }

    [EntityType("8de65238-89ed-47c5-bbf8-0f6f02d1899c")]
    public class BikiniCoverlayLayer : DielectricLayer, IBikiniCoverlayLayer
    {
        public static readonly Guid EntityTypeId = new Guid("8de65238-89ed-47c5-bbf8-0f6f02d1899c");

        public BikiniCoverlayLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<IBikiniCoverlayLayer>(this);

        #region Component Item Parameters
        public LengthValue? CoverlayExpansion
        {
            get { return (LengthValue?)GetPropertyValue("CoverlayExpansion", EntityTypeId); }
            set { SetPropertyValue("CoverlayExpansion", value); }
        }

        /// <summary>
        /// Hides PhysicalLayer's string Material and implements IBikiniCoverlayLayer.Material;
        /// IPhysicalLayer.Material still maps to the inherited string property, since this one's
        /// type differs, and both read the "Material" name, here with this class's id.
        /// </summary>
        public object Material
        {
            get { return GetPropertyValue("Material", EntityTypeId); }
            set { SetPropertyValue("Material", value); }
        }
        #endregion
    }
    
    /// <summary>
    /// Same shape as IBikiniCoverlayLayer without CoverlayExpansion: an object Material over the
    /// dielectric values.
    /// </summary>
    [EntityType("7b384237-13d8-4318-8bcb-accd8d9a51e7")]
    public interface ISolderMaskLayer : IDielectricLayer, IPhysicalLayer, IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        object Material
        {
            get;
            set;
        }
        #endregion
    }

    [EntityType("7b384237-13d8-4318-8bcb-accd8d9a51e7")]
    public class SolderMaskLayer : DielectricLayer, ISolderMaskLayer
    {
        public static readonly Guid EntityTypeId = new Guid("7b384237-13d8-4318-8bcb-accd8d9a51e7");

        public SolderMaskLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<ISolderMaskLayer>(this);

        #region Component Item Parameters
        /// <summary>
        /// Hides the inherited string Material; through IPhysicalLayer the same key is read with
        /// PhysicalLayer's id and cast to string.
        /// </summary>
        public object Material
        {
            get { return GetPropertyValue("Material", EntityTypeId); }
            set { SetPropertyValue("Material", value); }
        }
        #endregion
    }
    
    /// <summary>
    /// Derives from IPhysicalLayer but not IDielectricLayer, so PELayer and its subclasses carry no
    /// frequency or loss values.
    /// </summary>
    [EntityType("8053a284-8886-43e8-baa0-5aa1d8de97d1")]
    public interface IPELayer : IPhysicalLayer, IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        object Material
        {
            get;
            set;
        }
        #endregion
    }

    [EntityType("8053a284-8886-43e8-baa0-5aa1d8de97d1")]
    public class PELayer : PhysicalLayer, IPELayer
    {
        public static readonly Guid EntityTypeId = new Guid("8053a284-8886-43e8-baa0-5aa1d8de97d1");

        public PELayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<IPELayer>(this);

        #region Component Item Parameters
        /// <summary>
        /// Same hiding as in SolderMaskLayer: object here, string through PhysicalLayer and
        /// IPhysicalLayer.
        /// </summary>
        public object Material
        {
            get { return GetPropertyValue("Material", EntityTypeId); }
            set { SetPropertyValue("Material", value); }
        }
        #endregion
    }
    
    /// <summary>
    /// Adds ComponentPlacement to the PE branch; ISignalLayer declares a member of the same name
    /// and type separately.
    /// </summary>
    [EntityType("c558fe3f-d914-4761-9d82-a12591ceb133")]
    public interface IPEConductiveLayer : IPELayer, IPhysicalLayer, IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        EComponentPlacement ComponentPlacement
        {
            get;
            set;
        }
        #endregion
    }

    [EntityType("c558fe3f-d914-4761-9d82-a12591ceb133")]
    public class PEConductiveLayer : PELayer, IPEConductiveLayer
    {
        public static readonly Guid EntityTypeId = new Guid("c558fe3f-d914-4761-9d82-a12591ceb133");

        public PEConductiveLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<IPEConductiveLayer>(this);

        #region Component Item Parameters
        public EComponentPlacement ComponentPlacement
        {
            // The cast unboxes, so the stored value must be a boxed EComponentPlacement or its
            // underlying int; if GetPropertyValue returns null this throws instead of giving None.
            get { return (EComponentPlacement)GetPropertyValue("ComponentPlacement", EntityTypeId); }
            set { SetPropertyValue("ComponentPlacement", value); }
        }
        #endregion
    }
    
    /// <summary>
    /// Unlike IPELayer this derives from IDielectricLayer, so PEIsolationLayer is a DielectricLayer
    /// and not a PELayer.
    /// </summary>
    [EntityType("8590cc63-42d8-48cb-8307-72991910bcc9")]
    public interface IPEIsolationLayer : IDielectricLayer, IPhysicalLayer, IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        object Material
        {
            get;
            set;
        }
        #endregion
    }

    [EntityType("8590cc63-42d8-48cb-8307-72991910bcc9")]
    public class PEIsolationLayer : DielectricLayer, IPEIsolationLayer
    {
        public static readonly Guid EntityTypeId = new Guid("8590cc63-42d8-48cb-8307-72991910bcc9");

        public PEIsolationLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<IPEIsolationLayer>(this);

        #region Component Item Parameters
        /// <summary>
        /// Reads "Material" with PEIsolationLayer's id; PECoreLayer and PEPrepregLayer inherit this
        /// getter and so pass the same id.
        /// </summary>
        public object Material
        {
            get { return GetPropertyValue("Material", EntityTypeId); }
            set { SetPropertyValue("Material", value); }
        }
        #endregion
    }
    
    /// <summary>
    /// Adds no members; only its id sets it apart from PELayer.
    /// </summary>
    [EntityType("18be3c27-bfeb-4bba-8e9a-df4caeee1731")]
    public interface IPENonConductiveLayer : IPELayer, IPhysicalLayer, IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        #endregion
    }

    [EntityType("18be3c27-bfeb-4bba-8e9a-df4caeee1731")]
    public class PENonConductiveLayer : PELayer, IPENonConductiveLayer
    {
        public static readonly Guid EntityTypeId = new Guid("18be3c27-bfeb-4bba-8e9a-df4caeee1731");

        public PENonConductiveLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<IPENonConductiveLayer>(this);

        #region Component Item Parameters
        #endregion
    }
    
    /// <summary>
    /// Adds no members to IPEIsolationLayer; it shares that base with IPEPrepregLayer and differs
    /// from it only by id.
    /// </summary>
    [EntityType("e9a93ad8-17ee-438c-a1b6-92a3995dfda8")]
    public interface IPECoreLayer : IPEIsolationLayer, IDielectricLayer, IPhysicalLayer, IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        #endregion
    }

    [EntityType("e9a93ad8-17ee-438c-a1b6-92a3995dfda8")]
    public class PECoreLayer : PEIsolationLayer, IPECoreLayer
    {
        public static readonly Guid EntityTypeId = new Guid("e9a93ad8-17ee-438c-a1b6-92a3995dfda8");

        public PECoreLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // A PECoreLayer passes five checks: AbstractLayer, PhysicalLayer, DielectricLayer,
            // PEIsolationLayer, then this one.
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<IPECoreLayer>(this);

        #region Component Item Parameters
        #endregion
    }
    
    /// <summary>
    /// Adds no members; the sibling of IPECoreLayer under IPEIsolationLayer.
    /// </summary>
    [EntityType("743de2f9-2902-4e35-b39c-bacd385f87dd")]
    public interface IPEPrepregLayer : IPEIsolationLayer, IDielectricLayer, IPhysicalLayer, IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        #endregion
    }

    [EntityType("743de2f9-2902-4e35-b39c-bacd385f87dd")]
    public class PEPrepregLayer : PEIsolationLayer, IPEPrepregLayer
    {
        public static readonly Guid EntityTypeId = new Guid("743de2f9-2902-4e35-b39c-bacd385f87dd");

        public PEPrepregLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<IPEPrepregLayer>(this);

        #region Component Item Parameters
        #endregion
    }
    
    /// <summary>
    /// Process is object here but string on IFoilLayer; the two classes are siblings under
    /// PhysicalLayer, so neither hides the other.
    /// </summary>
    [EntityType("b0827674-798c-4cf8-807c-8e6c2a11c145")]
    public interface ICopperPlatingLayer : IPhysicalLayer, IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        object Process
        {
            get;
            set;
        }
        #endregion
    }

    [EntityType("b0827674-798c-4cf8-807c-8e6c2a11c145")]
    public class CopperPlatingLayer : PhysicalLayer, ICopperPlatingLayer
    {
        public static readonly Guid EntityTypeId = new Guid("b0827674-798c-4cf8-807c-8e6c2a11c145");

        public CopperPlatingLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<ICopperPlatingLayer>(this);

        #region Component Item Parameters
        public object Process
        {
            // Returns the stored value uncast, so any type comes back unchanged.
            get { return GetPropertyValue("Process", EntityTypeId); }
            set { SetPropertyValue("Process", value); }
        }
        #endregion
    }
    
    /// <summary>
    /// Base of IPlaneLayer and ISignalLayer; besides the PhysicalLayer values it adds weight,
    /// process, an object Material and the copper orientation.
    /// </summary>
    [EntityType("31e48829-e750-4c28-95e0-1a8313f0158e")]
    public interface IFoilLayer : IPhysicalLayer, IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        /// <summary>
        /// Not nullable, so reading it gives a MassOunceValue or an exception.
        /// </summary>
        MassOunceValue Weight
        {
            get;
            set;
        }

        string Process
        {
            get;
            set;
        }

        object Material
        {
            get;
            set;
        }

        ECopperOrientation CopperOrientation
        {
            get;
            set;
        }
        #endregion
    }

    [EntityType("31e48829-e750-4c28-95e0-1a8313f0158e")]
    public class FoilLayer : PhysicalLayer, IFoilLayer
    {
        public static readonly Guid EntityTypeId = new Guid("31e48829-e750-4c28-95e0-1a8313f0158e");

        public FoilLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<IFoilLayer>(this);

        #region Component Item Parameters
        public MassOunceValue Weight
        {
            // The direct cast requires a stored MassOunceValue; any other type throws
            // InvalidCastException.
            get { return (MassOunceValue)GetPropertyValue("Weight", EntityTypeId); }
            set { SetPropertyValue("Weight", value); }
        }

        public string Process
        {
            get { return (string)GetPropertyValue("Process", EntityTypeId); }
            set { SetPropertyValue("Process", value); }
        }

        /// <summary>
        /// Hides PhysicalLayer's string Material for FoilLayer and its subclasses, under the same
        /// "Material" name.
        /// </summary>
        public object Material
        {
            get { return GetPropertyValue("Material", EntityTypeId); }
            set { SetPropertyValue("Material", value); }
        }

        public ECopperOrientation CopperOrientation
        {
            // An unbox like ComponentPlacement: the stored value must be a boxed
            // ECopperOrientation or its underlying int, and null throws.
            get { return (ECopperOrientation)GetPropertyValue("CopperOrientation", EntityTypeId); }
            set { SetPropertyValue("CopperOrientation", value); }
        }
        #endregion
    }
    
    /// <summary>
    /// Same shape as IPEIsolationLayer but a separate branch with its own id; ICoreLayer and
    /// IPrepregLayer derive from it.
    /// </summary>
    [EntityType("92b02d5e-8d69-48a8-880e-ac4b77db099d")]
    public interface IIsolationLayer : IDielectricLayer, IPhysicalLayer, IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        object Material
        {
            get;
            set;
        }
        #endregion
    }

    [EntityType("92b02d5e-8d69-48a8-880e-ac4b77db099d")]
    public class IsolationLayer : DielectricLayer, IIsolationLayer
    {
        public static readonly Guid EntityTypeId = new Guid("92b02d5e-8d69-48a8-880e-ac4b77db099d");

        public IsolationLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<IIsolationLayer>(this);

        #region Component Item Parameters
        public object Material
        {
            // Inherited by CoreLayer and PrepregLayer, which therefore read Material with
            // IsolationLayer's id.
            get { return GetPropertyValue("Material", EntityTypeId); }
            set { SetPropertyValue("Material", value); }
        }
        #endregion
    }
    
    /// <summary>
    /// Adds a nullable pullback distance on top of the foil values.
    /// </summary>
    [EntityType("f59fab94-c5ed-467d-94cd-f60a323c5d5b")]
    public interface IPlaneLayer : IFoilLayer, IPhysicalLayer, IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        LengthValue? PullbackDistance
        {
            get;
            set;
        }
        #endregion
    }

    [EntityType("f59fab94-c5ed-467d-94cd-f60a323c5d5b")]
    public class PlaneLayer : FoilLayer, IPlaneLayer
    {
        public static readonly Guid EntityTypeId = new Guid("f59fab94-c5ed-467d-94cd-f60a323c5d5b");

        public PlaneLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // A PlaneLayer passes four checks: AbstractLayer, PhysicalLayer, FoilLayer, then this
            // one.
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<IPlaneLayer>(this);

        #region Component Item Parameters
        public LengthValue? PullbackDistance
        {
            // A null stored value reads as null; a boxed LengthValue unboxes to a value.
            get { return (LengthValue?)GetPropertyValue("PullbackDistance", EntityTypeId); }
            set { SetPropertyValue("PullbackDistance", value); }
        }
        #endregion
    }
    
    /// <summary>
    /// Adds ComponentPlacement to the foil branch; since IPEConductiveLayer declares its own, a
    /// class with both would need both mapped.
    /// </summary>
    [EntityType("f4eccd87-2cfb-4f37-be50-4f3a272b4d01")]
    public interface ISignalLayer : IFoilLayer, IPhysicalLayer, IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        EComponentPlacement ComponentPlacement
        {
            get;
            set;
        }
        #endregion
    }

    [EntityType("f4eccd87-2cfb-4f37-be50-4f3a272b4d01")]
    public class SignalLayer : FoilLayer, ISignalLayer
    {
        public static readonly Guid EntityTypeId = new Guid("f4eccd87-2cfb-4f37-be50-4f3a272b4d01");

        public SignalLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<ISignalLayer>(this);

        #region Component Item Parameters
        public EComponentPlacement ComponentPlacement
        {
            // Same unbox as PEConductiveLayer's getter, but passes SignalLayer's id.
            get { return (EComponentPlacement)GetPropertyValue("ComponentPlacement", EntityTypeId); }
            set { SetPropertyValue("ComponentPlacement", value); }
        }
        #endregion
    }
    
    /// <summary>
    /// Adds no members to IIsolationLayer; it differs from IPrepregLayer only by id.
    /// </summary>
    [EntityType("136c62ef-1fa6-4897-ae71-7e797b632b92")]
    public interface ICoreLayer : IIsolationLayer, IDielectricLayer, IPhysicalLayer, IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        #endregion
    }

    [EntityType("136c62ef-1fa6-4897-ae71-7e797b632b92")]
    public class CoreLayer : IsolationLayer, ICoreLayer
    {
        public static readonly Guid EntityTypeId = new Guid("136c62ef-1fa6-4897-ae71-7e797b632b92");

        public CoreLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            // A CoreLayer passes five checks; metadata accepted by IsolationLayer can still fail
            // here and throw.
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<ICoreLayer>(this);

        #region Component Item Parameters
        #endregion
    }
    
    /// <summary>
    /// Adds no members; the sibling of ICoreLayer under IIsolationLayer.
    /// </summary>
    [EntityType("1a79611a-039d-4d40-a204-53c26c50f8b5")]
    public interface IPrepregLayer : IIsolationLayer, IDielectricLayer, IPhysicalLayer, IAbstractLayer, IEntity, IEntityDefinition
    {
        #region Component Item Parameters
        #endregion
    }

    [EntityType("1a79611a-039d-4d40-a204-53c26c50f8b5")]
    public class PrepregLayer : IsolationLayer, IPrepregLayer
    {
        public static readonly Guid EntityTypeId = new Guid("1a79611a-039d-4d40-a204-53c26c50f8b5");

        public PrepregLayer(Guid id, ITypeMetadata type)
            : base(id, type)
        {
            if (!type.IsOfType(EntityTypeId))
            {
                throw new ArgumentException("Invalid type metadata", "type");
            }
        }

        public override EntityReference Reference => new EntityReference<IPrepregLayer>(this);

        #region Component Item Parameters
        #endregion
    }
    
    /// <summary>
    /// Holds only static members; callers use the assembly list and the factory without creating an
    /// instance.
    /// </summary>
    public class MelnotroLayerStackLibrary
    {
        /// <summary>
        /// One entry: the assembly that contains AbstractLayer, and with it every type declared
        /// here.
        /// </summary>
        public static readonly Assembly[] StrongTypeAssemblies = new[]
        {
            typeof(AbstractLayer).Assembly
        };

        /// <summary>
        /// Lazy in its default thread-safe mode builds the factory once, on the first read of
        /// StrongTypeProviderFactory; concurrent first reads get the same instance, and an
        /// exception thrown by the constructor is cached and rethrown on later reads.
        /// </summary>
        private static readonly Lazy<IStrongTypeProviderFactory> strongTypeProviderFactory =
            new Lazy<IStrongTypeProviderFactory>(
                () => new DefaultStrongTypeProviderFactory(StrongTypeAssemblies));

        /// <summary>
        /// Each read returns the same shared factory built from StrongTypeAssemblies.
        /// </summary>
        public static IStrongTypeProviderFactory StrongTypeProviderFactory => strongTypeProviderFactory.Value;
    }
}
