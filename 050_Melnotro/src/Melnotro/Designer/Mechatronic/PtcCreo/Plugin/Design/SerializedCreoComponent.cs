using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using Melnotro.Designer.Mechatronic.Plugin.Common.Design.Serialization;
using CreoApp.CreoHost;
using LinearAlgebra.Matricies;
using NLog;
using Newtonsoft.Json;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
	/// <summary>
	/// Creo implementation of a serialized component. A serialized component is the chunk stored in Creo
	/// parameters or exchanged in collaboration. Contains all the data of the component but are not live
	/// and therefore not associated with a specific assembly.
	/// 
	/// This is implementation only defines the Creo-specific properties. The base class handles chunking
	/// and reassembly.
	/// </summary>
	public class SerializedCreoComponent : SerializedComponent<ProAssemblyComponent>, ICreoComponentProxy
	{
		// Store the type as TComponentInstance, i.e. ProAssemblyComponent

		public override string Designator
		{
			// Returns null rather than an empty string when the designator was never stored, so
			// callers can tell unset from blank.
			get
			{
				if (!TryGetPropertyInternal("MelnotroMCAD_Component", 0, out var designator))
				{
					return null;
				}

				return designator;
			}

			// Writes chunk index 0 only, which is also the only chunk the getter reads back.
			set { SetPropertyInternal("MelnotroMCAD_Component", value, 0); }
		}

		/// <summary>
		/// A missing height property reads as 0, not null, so serialized heights are never absent.
		/// </summary>
		public override int Height => DocumentProperties.GetIntegerProperty(this, "BodyShapeHeight") ?? 0;

		public string ComponentTypeId => DocumentProperties.GetModelLongStringProperty(this, "MelnotroMCAD_ComponentTypeID");
	}

	/// <summary>
	/// Creo implementation of a component storage container. This container provides a standardised way to store
	/// and retrieve serialized components. The underlying implementation of the storage is up to the
	/// implementation so some parts might differ between different CAD types.
	/// 
	/// This implementation handles chunking the serialized component to allow long strings.
	/// </summary>
	public class SerializedCreoComponentStorage : SerializedComponentStorage<ProModel, ProAssemblyComponent, SerializedCreoComponent>
	{
		/// <summary>
		/// A null model is logged but still accepted, so the getter and setter below must tolerate
		/// it.
		/// </summary>
		public SerializedCreoComponentStorage(ProModel part, IErrorHandlingService errorHandlingService)
			: base(part, errorHandlingService)
		{
			if (part == null)
			{
				errorHandlingService.Logger.Error("SerializedCreoComponentStorage initialized with null ProModel");
			}
		}

		/// <summary>
		/// Each parameter holds at most 80 characters; the base class splits longer values across
		/// several parameters.
		/// </summary>
		protected override int ChunkSize => 80;

		/// <summary>
		/// The group argument is ignored because Creo parameters are keyed by name alone.
		/// </summary>
		protected override string GetProperty(ProModel part, string group, string name)
		{
			if (part == null)
			{
				// With no model, every property reads as empty instead of throwing.
				return string.Empty;
			}

			return DocumentProperties.GetModelStringProperty(part, name);
		}

		protected override void SetProperty(ProModel part, string group, string name, string value)
		{
			if (part == null)
			{
				// With no model, writes are silently dropped.
				return;
			}

			DocumentProperties.SetModelStringProperty(part, name, value);
		}
	}
}
