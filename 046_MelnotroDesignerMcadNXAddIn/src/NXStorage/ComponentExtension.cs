/*
 * Extension methods for NX assembly components. They move and position occurrences, read and write
 * string and integer parameters, resolve a component's type ID or CCID, keep a variant list and
 * build name paths through the assembly tree. Each INxComponentProxy overload uses the Component
 * overload when the proxy has a live Instance. Otherwise it falls back to key/value properties on
 * the proxy itself, named "<type>@<key>". Parameters go through ParamsStorage, either on the
 * occurrence or, for "server", "model" or "type" parameters, on the occurrence's prototype Part.
 * Most calls use the CollaborationStorageNAME category.
 */
namespace Melnotro.Designer.Mcad.NXAddIn.NXStorage
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using Melnotro.Designer.Mcad.NXAddIn.Design;
	using Melnotro.Designer.Mcad.NXAddIn.Design.Serialization;
	using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration;
	using Melnotro.Designer.Mcad.NXAddIn.Tools;
	using Melnotro.Designer.Mechatronic.Contracts;
	using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
	using Melnotro.Designer.Mechatronic.Contracts.Utilities;
	using Melnotro.Designer.Mechatronic.Plugin.Common;
	using LinearAlgebra.Matricies;
	using NXOpen;
	using NXOpen.Assemblies;
	using NXOpen.Positioning;
	using Component = NXOpen.Assemblies.Component;

	public static class ComponentExtension
	{
		/// <summary>
		/// Default category for parameters, and the attribute category used for designators and for
		/// the type properties listed by GetComponentTypeProperties.
		/// </summary>
		public const string CollaborationStorageNAME = "Melnotro_NX_ComponentAttribSet";

		/// <summary>
		/// Default value written by SetComponentTypeParameter and SetComponentTypeProperty.
		/// GetComponentTypeParameterIsSet treats a parameter as set only when it holds exactly this
		/// text.
		/// </summary>
		private const string ParamIsSetValue = "1";

		/// <summary>
		/// Splits the configured CCID property name into category and name. For example, "Cat::Id"
		/// reads property "Id" from category "Cat".
		/// </summary>
		private const string CategorySeparator = "::";

		/// <summary>
		/// Move component object.
		/// </summary>
		/// <param name="component"> NX component object.</param>
		/// <param name="moveVect">NX Vector3d structure.</param>
		/// <param name="rotation">NX Matrix3x3 structure.</param>
		/// <param name="session">NX current session.</param>
		public static void Move(this Component component, Vector3d moveVect, Matrix3x3 rotation, Session session)
		{
			// The positioner belongs to the assembly of the part that owns the occurrence, not to
			// the component's own prototype.
			ComponentAssembly compAssembly = ((BasePart)component.OwningPart).ComponentAssembly;
			ComponentPositioner positioner = compAssembly.Positioner;

			// Any earlier network is cleared before the move session opens, and EndMoveComponent
			// at the end closes the session opened here.
			positioner.ClearNetwork();
			positioner.BeginMoveComponent();
			ComponentNetwork network = (ComponentNetwork)positioner.EstablishNetwork();
			network.MoveObjectsState = true;
			// All constraints are dropped from the network and only this component is put in the
			// moving group, so the solve and drag act on it alone.
			network.RemoveAllConstraints();
			network.SetMovingGroup(new NXObject[] { component });
			network.Solve();
			network.BeginDrag();
			// The translation and rotation are applied together as one drag transform between
			// BeginDrag and EndDrag.
			network.DragByTransform(moveVect, rotation);
			network.EndDrag();
			network.ResetDisplay();
			network.ApplyToModel();
			// After the result is applied to the model, the temporary network is queued for
			// deletion, and non-persistent constraints are removed before the session ends.
			session.UpdateManager.AddToDeleteList(network);
			positioner.DeleteNonPersistentConstraints();
			positioner.EndMoveComponent();
		}

		/// <summary>
		/// Set Position of component.
		/// </summary>
		/// <param name="component">component occurence.</param>
		/// <param name="origin">component origin.</param>
		/// <param name="orientation">Component's orientation matrix.</param>
		public static void SetPosition(this Component component, Point3d origin, Matrix3x3 orientation)
		{
			var assembly = component.OwningPart.ComponentAssembly;
			Matrix3x3 orOld;
			Point3d poOld;
			component.GetPosition(out poOld, out orOld);
			// Moving by the inverse of the current orientation, with zero translation, first
			// brings the component back to an unrotated state. The second move then applies the
			// absolute target orientation.
			assembly.MoveComponent(component, new Vector3d(), orOld.ToDblMatrix().Inverse.ToNxMatrix());
			assembly.MoveComponent(component, new Vector3d(), orientation);

			// now we move the component to the origin point
			Matrix3x3 orientNew;
			Point3d poNew;
			// The rotations can shift the component's origin, so its position is read again and
			// only the remaining offset is translated. For example, a target of (10,0,0) with a
			// current origin of (2,3,0) moves the component by (8,-3,0) with an identity rotation.
			component.GetPosition(out poNew, out orientNew);
			assembly.MoveComponent(component, new Vector3d(origin.X - poNew.X, origin.Y - poNew.Y, origin.Z - poNew.Z), new Matrix3x3() { Xx = 1, Yy = 1, Zz = 1, Xy = 0, Xz = 0, Yx = 0, Yz = 0, Zx = 0, Zy = 0 });
		}

		/// <summary>
		/// With getFromModel, the lookup runs on the prototype Part instead of the occurrence.
		/// </summary>
		public static bool HasComponentParameter(this Component component, string name, bool getFromModel = false)
		{
			if (getFromModel)
			{
				return ParamsStorage.HasStringParameter<Part>(component.Prototype as Part, name);
			}

			return ParamsStorage.HasStringParameter(component, name);
		}

		/// <summary>
		/// A proxy without an Instance is checked for the serialized key "Model@name" or
		/// "INSTANCE@name", chosen by getFromModel.
		/// </summary>
		public static bool HasComponentParameter(this INxComponentProxy component, string name, bool getFromModel = false)
		{
			return component.Instance != null
				? HasComponentParameter(component.Instance, name, getFromModel)
				: HasSerializedParameter(component, name, getFromModel ? NxParameterType.ModelParameter : NxParameterType.InstanceParameter);
		}

		/// <summary>
		/// serverParam reads from the prototype Part instead of the occurrence. category and
		/// allowalias are passed to ParamsStorage unchanged.
		/// </summary>
		public static string GetComponentParameter(this Component component, string name, bool serverParam = false, string category = CollaborationStorageNAME, bool allowalias = false)
		{
			using var profiler = new ScopesLogger(MechatronicAddIn.ErrorHandlingService);
			if (serverParam)
			{
				return ParamsStorage.GetParameter<Part>(component.Prototype as Part, category, name, allowalias);
			}

			return ParamsStorage.GetParameter(component, category, name, allowalias);
		}

		public static string GetComponentParameter(this INxComponentProxy component, string name, bool serverParam = false, string category = CollaborationStorageNAME, bool allowalias = false)
		{
			using var profiler = new ScopesLogger(MechatronicAddIn.ErrorHandlingService);
			// Without an Instance, category and allowalias are not used, and the value comes from
			// the serialized "Model@" or "INSTANCE@" key.
			return component.Instance != null
				? GetComponentParameter(component.Instance, name, serverParam, category, allowalias)
				: GetSerializedParameter(component, name, serverParam ? NxParameterType.ModelParameter : NxParameterType.InstanceParameter);
		}

		/// <summary>
		/// Find component by want way of JournalIdentifier.
		/// </summary>
		/// <param name="component">Componnet object.</param>
		/// <param name="path">Path of JournalIdentifier.</param>
		/// <returns>Finded component. <code>null</code> otherwise.</returns>
		public static Component FindComponentByPath(this Component component, List<string> path)
		{
			if (component == null || !path.Any())
			{
				return null;
			}

			var child = component.GetChildren().FirstOrDefault((c) => c.JournalIdentifier.Equals(path.First()));
			if (path.Count == 1)
			{
				return child;
			}

			return FindComponentByPath(child, path.Skip(1).ToList());
		}

		public static void SetComponentParameter(this Component component, string paramName, string value, bool serverParam = false)
		{
			if (serverParam)
			{
				// When the prototype is not a Part, nothing is written and only an error is
				// logged.
				if (component.Prototype is Part part)
				{
					ParamsStorage.SetParameter(part, CollaborationStorageNAME, paramName, value);
				}
				else
				{
					MechatronicAddIn.ErrorHandlingService.Logger.Error("Cannot set part parameter '" + paramName + "' due to part is null for component: " + component.Name);
				}
			}
			else
			{
				ParamsStorage.SetParameter(component, CollaborationStorageNAME, paramName, value);
			}
		}

		/// <summary>
		/// A proxy without an Instance stores the value under the serialized key instead, for
		/// example "Model@name" when serverParam is true.
		/// </summary>
		public static void SetComponentParameter(this INxComponentProxy component, string paramName, string value, bool serverParam = false)
		{
			if (component.Instance != null)
			{
				SetComponentParameter(component.Instance, paramName, value, serverParam);
			}
			else
			{
				SetSerializedParameter(component, paramName, value, serverParam ? NxParameterType.ModelParameter : NxParameterType.InstanceParameter);
			}
		}

		/// <summary>
		/// Returns a 4x4 transform in the row form the multiboard design and BodyTransformation use (rows: the X, Y
		/// and Z axes, then the translation), the form the multiboard constructor places a component from;
		/// lengthConverter scales only the translation.
		/// </summary>
		public static DoubleMatrix GetPosition(this Component component, Func<double, double> lengthConverter = null)
		{
			// Only the origin goes through lengthConverter, which defaults to identity. The
			// orientation is passed unchanged, so a converter d => d * 1000 scales the translation
			// row and leaves the axes as they are.
			component.GetPosition(out var origin, out var orientation);

			var c = lengthConverter ?? (d => d);
			return TransformService.ConvertNXMatrixToDoubleMatrix(new Point3d(c(origin.X), c(origin.Y), c(origin.Z)), orientation);
		}

		private static void SetSerializedParameter(INxComponentProxy component, string key, string value, NxParameterType type)
		{
			component.SetProperty(GenerateNxSerializedPropertyName(key, type), value);
		}

		private static string GetSerializedParameter(INxComponentProxy component, string key, NxParameterType type)
		{
			return component.GetProperty(GenerateNxSerializedPropertyName(key, type));
		}

		private static void DeleteSerializedParameter(INxComponentProxy component, string key, NxParameterType type)
		{
			// Only SerializedNxComponent proxies can delete a property. For any other proxy this
			// does nothing.
			if (component is SerializedNxComponent serializedComponent)
			{
				serializedComponent.DeleteProperty(GenerateNxSerializedPropertyName(key, type));
			}
		}

		private static bool HasSerializedParameter(INxComponentProxy component, string key, NxParameterType type)
		{
			return component.HasProperty(GenerateNxSerializedPropertyName(key, type));
		}

		/// <summary>
		/// Gives the prefix for a serialized key, "INSTANCE" or "Model", and null for any other
		/// enum value.
		/// </summary>
		private static string ParameterTypeToString(NxParameterType type)
		{
			switch (type)
			{
				case NxParameterType.InstanceParameter:
					return "INSTANCE";
				case NxParameterType.ModelParameter:
					return "Model";
			}

			return null;
		}

		/// <summary>
		/// Builds the proxy property key, for example "Model@Width" for a model parameter named
		/// Width.
		/// </summary>
		private static string GenerateNxSerializedPropertyName(string key, NxParameterType type)
		{
			return ParameterTypeToString(type) + "@" + key;
		}

		/// <summary>
		/// Type parameters are model parameters: they are read from the prototype Part in the
		/// collaboration category.
		/// </summary>
		public static string GetComponentTypeParameter(this Component comp, string name)
		{
			return comp.GetComponentParameter(name, true, CollaborationStorageNAME);
		}

		public static string GetComponentTypeParameter(this INxComponentProxy comp, string name)
		{
			return comp.GetComponentParameter(name, true, CollaborationStorageNAME);
		}

		public static bool GetComponentTypeParameterIsSet(this INxComponentProxy comp, string name)
		{
			return ParamIsSetValue.Equals(comp.GetComponentTypeParameter(name));
		}

		/// <summary>
		/// Writes to the prototype Part, or for a proxy without an Instance to the "Model@" key,
		/// using "1" when no value is given.
		/// </summary>
		public static void SetComponentTypeParameter(this Component comp, string name, string value = ParamIsSetValue)
		{
			comp.SetComponentParameter(name, value, true);
		}

		public static void SetComponentTypeParameter(this INxComponentProxy comp, string name, string value = ParamIsSetValue)
		{
			comp.SetComponentParameter(name, value, true);
		}

		public static void SetIntParameter(this Component occurrence, string paramName, int value, bool serverParam = false)
		{
			if (serverParam)
			{
				if (occurrence.Prototype is Part part)
				{
					// As with string parameters, a prototype that is not a Part means nothing is
					// written and an error is logged.
					ParamsStorage.SetIntegerParameter<Part>(part, CollaborationStorageNAME, paramName, value);
				}
				else
				{
					MechatronicAddIn.ErrorHandlingService.Logger.Error("Cannot set part parameter '" + paramName + "' due to part is null for component: " + occurrence.Name);
				}
			}
			else
			{
				ParamsStorage.SetIntegerParameter(occurrence, CollaborationStorageNAME, paramName, value);
			}
		}

		public static void SetIntParameter(this INxComponentProxy component, string paramName, int value, bool serverParam = false)
		{
			if (component.Instance != null)
			{
				SetIntParameter(component.Instance, paramName, value, serverParam);
			}
			else
			{
				// The proxy stores integers as text formatted with the invariant culture, for
				// example -5 as "-5".
				SetSerializedParameter(component, paramName, value.ToString(CultureInfo.InvariantCulture), serverParam ? NxParameterType.ModelParameter : NxParameterType.InstanceParameter);
			}
		}

		/// <summary>
		/// A missing parameter returns 0, the same result as a stored 0.
		/// </summary>
		public static int GetIntParameter(this Component occurrence, string paramName, bool getFromModel = false)
		{
			int? integerParameter;
			if (getFromModel)
			{
				integerParameter = ParamsStorage.GetIntegerParameter<Part>(occurrence.Prototype as Part, CollaborationStorageNAME, paramName);
				return integerParameter ?? 0;
			}

			integerParameter = ParamsStorage.GetIntegerParameter(occurrence, CollaborationStorageNAME, paramName);
			return integerParameter ?? 0;
		}

		public static int GetIntParameter(this INxComponentProxy component, string paramName, bool getFromModel = false)
		{
			// A serialized value that is missing or does not parse as an integer yields 0.
			return component.Instance != null
				? GetIntParameter(component.Instance, paramName, getFromModel)
				: int.TryParse(GetSerializedParameter(component, paramName, getFromModel ? NxParameterType.ModelParameter : NxParameterType.InstanceParameter), out var val) ? val : default;
		}

		/// <summary>
		/// Same lookup as GetComponentTypeParameter: a model parameter on the prototype Part.
		/// </summary>
		public static string GetComponentTypeProperty(this Component comp, string name)
		{
			return comp.GetComponentParameter(name, true, CollaborationStorageNAME);
		}

		public static void SetComponentTypeProperty(this INxComponentProxy comp, string name, string value = ParamIsSetValue)
		{
			comp.SetComponentParameter(name, value, true);
		}

		/// <summary>
		/// True when the prototype Part holds a non-empty server type ID parameter.
		/// </summary>
		public static bool GetIsUses3dModelFromAdLibrary(this Component partDocument)
		{
			return !string.IsNullOrEmpty(partDocument.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterIdOnServer));
		}

		/// <summary>
		/// Gets the component type identifier from the specified component.
		/// Can be CCID, or component name or default ID
		/// </summary>
		public static string GetComponentTypeId(this INxComponentProxy component, ServerSettingsLazyCache serverSettingsCache)
		{
			using var _ = new ScopesLogger(MechatronicAddIn.ErrorHandlingService);

			var typeId = component.GetCCID(serverSettingsCache);
			if (!string.IsNullOrEmpty(typeId))
			{
				_.Debug("CCID is resolved for component: " + typeId);
				return typeId;
			}

			typeId = component.GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterId);
			if (!string.IsNullOrEmpty(typeId))
			{
				_.Debug("Saved component type is resolved for component: " + typeId);
				return typeId;
			}

			// Check for Occurrence parameter
			typeId = component.GetComponentParameter(ParamsStorage.ComponentTypeParameterId, false, CollaborationStorageNAME);
			if (!string.IsNullOrEmpty(typeId))
			{
				_.Debug("Saved component type is resolved for component:" + typeId);
				return typeId;
			}

			if (component.Instance != null)
			{
				var prototype = component.Instance.Prototype as Part;
				if (ImportExportSettings.IsTeamCenterMode)
				{
					// Most likely this is the teamcenter mode. Where the filename is same as the part name
					typeId = prototype.Name;
					_.Debug("Typeid is resolved from teamcenter modelname: " + typeId);
				}
				else
				{
					typeId = Path.GetFileNameWithoutExtension(prototype.FullPath);
					_.Debug("Typeid is resolved from local file system modelname: " + typeId);
				}

				// we need to replace invalid file path chars...
				var charsToRempace = Path.GetInvalidFileNameChars().ToList();
				charsToRempace.Add('\t');
				charsToRempace.Add(' ');

				foreach (var c in charsToRempace)
				{
					typeId = typeId.Replace(c.ToString(), "_");
				}

				return typeId;
			}

			return null;
		}

		public static bool GetComponentTypeHasCCID(this INxComponentProxy component, ServerSettingsLazyCache serverSettingsCache)
		{
			return !string.IsNullOrEmpty(component.GetCCID(serverSettingsCache));
		}

		/// <summary>
		/// Returns null when component recognition is disabled, or when a live instance's prototype
		/// is not a Part. Recognition types other than the two handled cases also leave the result
		/// null.
		/// </summary>
		public static string GetCCID(this INxComponentProxy component, ServerSettingsLazyCache serverSettingsCache)
		{
			using var _ = new ScopesLogger(MechatronicAddIn.ErrorHandlingService);
			if (!serverSettingsCache.EnableComponentsRecognition)
			{
				_.Trace("No component recognition enabled");
				return null;
			}

			string ccid = null;
			var ccidPropName = serverSettingsCache.CompanyComponentId;
			// The check applies only to proxies with an Instance. Serialized proxies continue to
			// the recognition switch.
			if (component?.Instance != null && !(component.Instance.Prototype is Part))
			{
				MechatronicAddIn.ErrorHandlingService.Logger.Error("Cannot get CCID due to part is null for component: " + component.Name);
				return null;
			}

			switch (serverSettingsCache.ComponentRecognitionType)
			{
				case ComponentRecognitionType.PartAttribute:
					if (!string.IsNullOrEmpty(ccidPropName))
					{
						// A setting without "::" is read as a property in the collaboration
						// category. With "::", it is split into category and name and read with
						// aliases allowed.
						var separatorIndex = ccidPropName.IndexOf(CategorySeparator);
						if (separatorIndex == -1)
						{
							_.Debug($"Getting the value for {ccidPropName}");
							ccid = component.GetComponentParameter(ccidPropName, true, CollaborationStorageNAME);
						}
						else
						{
							var category = ccidPropName.Substring(0, separatorIndex);
							// The name starts after the two-character separator. For "Cat::Id",
							// separatorIndex is 3, so the category is "Cat" and the name starts at
							// index 5, giving "Id".
							var propName = ccidPropName.Substring(separatorIndex + CategorySeparator.Length);
							_.Debug($"Getting the value for category {category} name {propName}");
							ccid = component.GetComponentParameter(propName, true, category, true);
						}
					}
					else
					{
						_.Debug("CCID property name is empty, cannot get CCD value");
					}

					break;
				case ComponentRecognitionType.ComponentModelName:
					// The model name is used only when the component does not use an AD library
					// model and its instance prototype is available. Otherwise the saved type
					// parameter named by the CCID setting is read.
					if (!component.GetIsUses3dModelFromAdLibrary() && component.TryGetInstancePrototype(out var part))
					{
						_.Debug("Obtaining model name from part");

						// Most likely this is the teamcenter mode. Where the filename is same as the part name
						if (ImportExportSettings.IsTeamCenterMode)
						{
							// the full path from teamcenter is split by / and we need to return the first part which is the model name
							// the path in the /etc/AdManaged/process... where will the file be searched
							// sample path Z0000001081/Z0000001081_NX_0821f2f5/0139809997"
							ccid = part.FullPath.Split('/')[0];
						}
						else
						{
							// This is where we need to extract the name from the full path...
							ccid = Path.GetFileNameWithoutExtension(part.FullPath);
						}
					}
					else if (!string.IsNullOrEmpty(ccidPropName))
					{
						_.Debug("Obtaining model name saved paramaters");
						ccid = component.GetComponentTypeParameter(ccidPropName);
					}

					break;
			}

			return ccid;
		}

		/// <summary>
		/// Variants are stored in one occurrence parameter as "id#name" entries joined by "@". An
		/// entry is appended only if its exact text is not already contained in the value. Adding
		/// (2, B) to "1#A" gives "1#A@2#B".
		/// </summary>
		public static void SetComponentVariant(this INxComponentProxy occurrence, string variantId, string variantName)
		{
			var fullStr = variantId + "#" + variantName;
			var parameterValue = occurrence.GetComponentParameter(ParamsStorage.ComponentVariantParameter);
			if (string.IsNullOrEmpty(parameterValue))
			{
				occurrence.SetComponentParameter(ParamsStorage.ComponentVariantParameter, fullStr);
			}
			else if (!parameterValue.Contains(fullStr))
			{
				occurrence.SetComponentParameter(ParamsStorage.ComponentVariantParameter, parameterValue += "@" + fullStr);
			}
		}

		/// <summary>
		/// When the value holds more than one entry (contains "@"), the whole variant parameter is
		/// cleared. With a single entry, the value is cut from the first occurrence of variantId,
		/// so removing "7" from "7#Red" leaves an empty string.
		/// </summary>
		public static void RemoveComponentVariant(this INxComponentProxy occurrence, string variantId)
		{
			var parameterValue = occurrence.GetComponentParameter(ParamsStorage.ComponentVariantParameter);
			if (!string.IsNullOrEmpty(parameterValue))
			{
				if (parameterValue.Contains("@"))
				{
					occurrence.SetComponentParameter(ParamsStorage.ComponentVariantParameter, string.Empty);
				}
				else
				{
					var ind = parameterValue.IndexOf(variantId);
					if (ind >= 0)
					{
						// No '@' in this branch, so the entry runs to the end of the value.
						var newVariantString = parameterValue.Remove(ind);
						occurrence.SetComponentParameter(ParamsStorage.ComponentVariantParameter, newVariantString);
					}
				}
			}
		}

		/// <summary>
		/// Splits on "@" into entries and on "#" into id and name, taking the first and last parts.
		/// "1#A@2#B" gives (1,A) and (2,B). An entry without "#" gets its own text as both key and
		/// value.
		/// </summary>
		public static List<KeyValuePair<string, string>> GetComponentVariants(this INxComponentProxy occurrence)
		{
			var variants = new List<KeyValuePair<string, string>>();

			var parameterValue = occurrence.GetComponentParameter(ParamsStorage.ComponentVariantParameter);
			if (!string.IsNullOrEmpty(parameterValue))
			{
				var splittedParam = parameterValue.Split('@');
				foreach (var val in splittedParam)
				{
					var varData = val.Split('#');
					// string.Split always returns at least one element, so every entry is added.
					if (varData.Any())
					{
						variants.Add(new KeyValuePair<string, string>(varData.First(), varData.Last()));
					}
				}
			}

			return variants;
		}

		public static string GetInstanceUserAttribute(this Component occurrence, string category, string parameterName)
		{
			// Takes the first instance attribute whose category and title both match.
			var attribute = occurrence.GetInstanceUserAttributes().FirstOrDefault(a => a.Category == category && a.Title == parameterName);
			return attribute.StringValue;
		}

		public static void SetInstanceUserAttribute(this Component occurrence, string category, string parameterName, string value)
		{
			// Stored as a non-override string attribute. Update.Option.Later defers the model
			// update rather than running it at once.
			var attr = new NXObject.AttributeInformation
			{
				Category = category,
				Title = parameterName,
				Type = NXObject.AttributeType.String,
				StringValue = value,
				IsOverride = false
			};
			occurrence.SetInstanceUserAttribute(attr, Update.Option.Later);
		}

		/// <summary>
		/// The designator is an instance user attribute in the collaboration category, not a
		/// ParamsStorage parameter.
		/// </summary>
		public static string GetDesignator(this Component occurrence)
		{
			return occurrence.GetInstanceUserAttribute(CollaborationStorageNAME, ParamsStorage.ComponentParameterDesignator);
		}

		public static void SetDesignator(this Component occurrence, string designator)
		{
			occurrence.SetInstanceUserAttribute(CollaborationStorageNAME, ParamsStorage.ComponentParameterDesignator, designator);
		}

		public static void SetIsMarkedAsAssociatedByCCID(this INxComponentProxy component, bool value)
		{
			// Stores the text "True" or "False" as a type parameter, not ParamIsSetValue.
			SetComponentTypeParameter(component, ParamsStorage.ComponentParameterIsMarkedAsAssociatedByCCID, value ? bool.TrueString : bool.FalseString);
		}

		public static Tuple<string, string>[] GetComponentTypeProperties(this INxComponentProxy component)
		{
			// If component is in the assembly return all serializable instance properties
			if (component.Instance != null)
			{
				// For a live instance, it returns the occurrence's user attributes in the
				// collaboration category that have a non-empty title, as (title, value) pairs.
				return component.Instance.GetUserAttributes().Where(a => a.Category == CollaborationStorageNAME && a.Title != string.Empty).Select(prop => new Tuple<string, string>(prop.Title, prop.StringValue)).ToArray();
			}

			// Model parameters are serialized into different properties, because NX cannot create parameters with special chars
			var props = new List<Tuple<string, string>>();
			var prefix = ParameterTypeToString(NxParameterType.ModelParameter);
			foreach (var pair in component.GetProperties().Where(pair => pair.Key.StartsWith(prefix)))
			{
				// The prefix length plus one also skips the "@", so "Model@Width" becomes "Width".
				var name = pair.Key.Substring(prefix.Length + 1);
				props.Add(new Tuple<string, string>(name, pair.Value));
			}

			return props.ToArray();
		}

		public static void DeleteComponentTypeProperties(this INxComponentProxy component)
		{
			// Every name returned by GetComponentTypeProperties is cleared, either on the live
			// instance or as a Model-prefixed serialized property.
			foreach (var propName in component.GetComponentTypeProperties().Select(t => t.Item1))
			{
				if (component.Instance != null)
				{
					ParamsStorage.ClearParameter(component.Instance, propName);
				}
				else
				{
					// Names from GetComponentTypeProperties come from Model-prefixed keys, so
					// deletion here uses the Model prefix as well.
					DeleteSerializedParameter(component, propName, NxParameterType.ModelParameter);
				}
			}
		}

		/// <summary>
		/// Collects display names from the component up through its parents and reverses them, so
		/// the root comes first. A component whose prototype Part has no root component also gets
		/// its JournalIdentifier, which ends up last. For root "Asm", child "Sub" and such a leaf
		/// "Bolt", the result is [Asm, Sub, Bolt, &lt;journal id&gt;].
		/// </summary>
		public static List<string> GetComponentPath(this Component component)
		{
			List<string> path = new List<string>();
			if (component == null)
			{
				return path;
			}

			var comp = component;
			if (component.Prototype is Part comp_part && comp_part.ComponentAssembly?.RootComponent == null)
			{
				path.Add(comp.JournalIdentifier);
			}

			path.Add(comp.DisplayName);

			// The walk stops early when a parent's display name is already in the path, so
			// repeated names cut the path at that point.
			while ((comp = comp.Parent) != null && !path.Contains(comp.DisplayName))
			{
				path.Add(comp.DisplayName);
			}

			path.Reverse();
			return path;
		}

		/// <summary>
		/// Gives journal identifiers from the root down to this component, root included.
		/// FindComponentByPath matches its first element against the children of the component it
		/// is called on.
		/// </summary>
		public static List<string> GetJournalIdPath(this Component component)
		{
			List<string> path = new List<string>();
			if (component == null)
			{
				return path;
			}

			path.Add(component.JournalIdentifier);
			var comp = component;

			while ((comp = comp.Parent) != null)
			{
				path.Add(comp.JournalIdentifier);
			}

			path.Reverse();
			return path;
		}

		/// <summary>
		/// Depth-first pre-order: each child is followed by all of its descendants before its next
		/// sibling. For A with children B(C) and D, the result is [B, C, D]. A null component gives
		/// an empty list.
		/// </summary>
		public static List<Component> GetAllChildren(this Component component)
		{
			List<Component> children = new List<Component>();
			if (component == null)
			{
				return children;
			}

			foreach (var comp in component.GetChildren())
			{
				children.Add(comp);
				children.AddRange(comp.GetAllChildren());
			}

			return children;
		}

		/// <summary>
		/// Selects which prefix, "INSTANCE" or "Model", a serialized proxy key gets.
		/// </summary>
		private enum NxParameterType
		{
			InstanceParameter,
			ModelParameter
		}
	}
}
