/*
 * Wraps a live Creo assembly component so callers can read and write its designator, placement and
 * properties, and can turn it into a SerializedCreoComponent for storage or exchange. Placement
 * goes between Creo's Position and a DoubleMatrix through static GeometryTransformService methods.
 * Lock state is derived from the component's constraints. ToSerializedComponent copies placement,
 * lock state, board region and designator, then the model's tagged values, then every property
 * returned by GetModelProperties(true).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Plugin.Common.Design.Serialization;
using CreoApp.CreoHost;
using LinearAlgebra.Matricies;
using NLog;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
	/// <summary>
	/// Minimal implementation of the component not overriding all the methods from the base class.
	/// When defining a non-simple implementation then override all the methods.
	/// </summary>
	public partial class SimpleCreoComponentProxy : ICreoComponentProxy
	{
		private readonly GeometryTransformService transformService;

		public SimpleCreoComponentProxy(ProAssemblyComponent instance, GeometryTransformService transformService, string boardRegion = null)
		{
			this.Instance = instance;
			this.transformService = transformService;
			this.BoardRegion = boardRegion;
		}

		public ProAssemblyComponent Instance { get; }

		public string Designator
		{
			get { return GetProperty("MelnotroMCAD_Component"); }
			set { SetProperty("MelnotroMCAD_Component", value); }
		}

		public DoubleMatrix Transformation
		{
			// The getter converts Instance.Position into a transformation and returns its matrix;
			// the setter converts the matrix back and assigns it to Position.
			get { return GeometryTransformService.ConvertCreoTransformToTransformation(Instance.Position).TransformationMatrix; }
			set { Instance.Position = GeometryTransformService.ConvertDoubleMatrixToCreoTransform(value); }
		}

		public bool IsLocked
		{
			// Locked means at least one constraint is of type FIX, so a component with no
			// constraints reads as unlocked.
			get { return Instance.GetConstraints(null).Any(constraint => constraint.ConstraintType == ProComponentConstraint.Constraint.FIX); }
			set { }
		}

		public void SetProperties(Dictionary<string, string> properties)
		{
			// Entries are written one at a time in the dictionary's enumeration order; a null
			// dictionary throws when enumerated.
			foreach (var property in properties)
			{
				this.SetProperty(property.Key, property.Value);
			}
		}

		public string BoardRegion { get; }

		public bool GetIsUses3dModelFromAdLibrary()
		{
			return Instance.ComponentModel.IsUses3dModelFromAdLibrary();
		}

		/// <summary>
		/// When BodyShapeHeight is absent the nullable result falls back to 0.
		/// </summary>
		public int Height => DocumentProperties.GetIntegerProperty(this, "BodyShapeHeight") ?? 0;

		public string GetDisplayName()
		{
			// Uses the model's display name, and falls back to Designator when ComponentModel or
			// its DisplayName is null.
			return Instance.ComponentModel?.DisplayName ?? Designator;
		}

		public string ComponentTypeId
		{
			get { return DocumentProperties.GetModelLongStringProperty(this, "MelnotroMCAD_ComponentTypeID"); }
		}

		public string Name
		{
			get { return Instance.ModelItemName; }
		}

		public TSerialized ToSerializedComponent<TSerialized>() where TSerialized : SerializedComponent<ProAssemblyComponent>, new()
		{
			// The Creo concrete type is always built whatever TSerialized is; the final as-cast
			// yields null unless TSerialized is SerializedCreoComponent or one of its base types.
			SerializedCreoComponent serializedCreoComponent = new SerializedCreoComponent
			{
				IsLocked = this.IsLocked,
				Transformation = Transformation,
				BoardRegion = BoardRegion,
				Designator = Designator
			};

			// Transfer relevant properties from the component model to the serialized component

			string partName = DocumentProperties.GetModelLongStringProperty(Instance.ComponentModel, "MelnotroMCAD_PartName");
			string partType = DocumentProperties.GetModelStringProperty(Instance.ComponentModel, "MelnotroMCAD_PartType");
			string componentId = DocumentProperties.GetModelLongStringProperty(Instance.ComponentModel, "MelnotroMCAD_ComponentTypeID");
			string modelId = DocumentProperties.GetModelStringProperty(Instance.ComponentModel, "MelnotroMCAD_ModelIDonServer");
			string modelDisplayName = DocumentProperties.GetModelStringProperty(Instance.ComponentModel, "MelnotroMCAD_ModelDisplayName");
			string hashValue = DocumentProperties.GetModelLongStringProperty(Instance.ComponentModel, "MelnotroMCAD_HashData");

			// Each value is written with the same short or long string accessor it was read with.
			DocumentProperties.SetModelLongStringProperty(serializedCreoComponent, "MelnotroMCAD_PartName", partName);
			DocumentProperties.SetModelStringProperty(serializedCreoComponent, "MelnotroMCAD_PartType", partType);
			DocumentProperties.SetModelLongStringProperty(serializedCreoComponent, "MelnotroMCAD_ComponentTypeID", componentId);
			DocumentProperties.SetModelStringProperty(serializedCreoComponent, "MelnotroMCAD_ModelIDonServer", modelId);
			DocumentProperties.SetModelStringProperty(serializedCreoComponent, "MelnotroMCAD_ModelDisplayName", modelDisplayName);
			DocumentProperties.SetModelLongStringProperty(serializedCreoComponent, "MelnotroMCAD_HashData", hashValue);
			DocumentProperties.SetIntegerProperty(serializedCreoComponent, "BodyShapeHeight", this.Height);

			// Generic model properties are written after the tagged values, so an entry with the
			// same name is written last.
			foreach (Tuple<string, string> keyValuePair in Instance.ComponentModel.GetModelProperties(true))
			{
				DocumentProperties.SetModelStringProperty(serializedCreoComponent, keyValuePair.Item1, keyValuePair.Item2);
			}

			return serializedCreoComponent as TSerialized;
		}
	}
}
