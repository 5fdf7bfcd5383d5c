/*
 * Wraps an NX assembly component for the serialization layer. It exposes the designator, name,
 * transformation, lock state, board region, height and collaboration attributes. Each value is
 * read from the component at the time it is accessed. Key-based property access throws
 * NotSupportedException, and GetProperties is the only way to read the attribute set.
 */
using Melnotro.Designer.Mcad.NXAddIn.Design.Serialization;
using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mechatronic.Plugin.Common.Design.Serialization;
using LinearAlgebra.Matricies;
using NXOpen;
using NXOpen.Assemblies;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
  public class SimpleNxComponentProxy : INxComponentProxy
  {
    private readonly Component component;

    public SimpleNxComponentProxy(Component component) => this.component = component;

    public Component Instance => component;

    /// <summary>
    /// Copies the current values and every collaboration attribute into a new
    /// SerializedNxComponent. The result is null when TSerialized is not that type or one of its
    /// base types.
    /// </summary>
    public TSerialized ToSerializedComponent<TSerialized>() where TSerialized : SerializedComponent<Component>, new()
    {
      SerializedNxComponent serializedComponent = new SerializedNxComponent
        {
          IsLocked = this.IsLocked,
          Transformation = this.Transformation,
          BoardRegion = this.BoardRegion,
          Designator = this.Designator
        };
      foreach (var keyValuePair in GetProperties())
        serializedComponent.SetProperty(keyValuePair.Key, keyValuePair.Value);
      return (object)serializedComponent as TSerialized;
    }

    public string Name => component.Name;

    public string Designator
    { 
      get => component.GetDesignator(); 
      set => component.SetDesignator(value); 
    }

    /// <summary>
    /// Reads the component origin and orientation and combines them into one DoubleMatrix.
    /// </summary>
    public DoubleMatrix Transformation
    {
      get
      {
        component.GetPosition(out Point3d origin, out Matrix3x3 orientation);
        return TransformService.ConvertNXMatrixToDoubleMatrix(origin, orientation);
      }
      set { }
    }

    /// <summary>
    /// Locked means the component has at least one positioning constraint.
    /// </summary>
    public bool IsLocked { get => component.GetConstraints().Any(); set { } }
    public string GetProperty(string key) => throw new NotSupportedException();
    public void SetProperty(string key, string value) => throw new NotSupportedException();
    public void DeleteProperty(string key) => throw new NotSupportedException();

    /// <summary>
    /// Keeps only the user attributes in the "Melnotro_NX_CollaborationAttribSet" category that
    /// have a non-empty title. ToDictionary throws if two of them share a title.
    /// </summary>
    public Dictionary<string, string> GetProperties()
    {
      return component.GetUserAttributes().Where(a =>
          a.Category == "Melnotro_NX_CollaborationAttribSet" && !(a.Title == string.Empty))
        .ToDictionary(info => info.Title, info => info.StringValue);
    }

    public void SetProperties(Dictionary<string, string> properties) => throw new NotSupportedException();
    public string BoardRegion => component.GetComponentParameter("BoardRegion");

    public bool GetIsUses3dModelFromAdLibrary() => component.GetIsUses3dModelFromAdLibrary();

    /// <summary>
    /// Reads the body shape height from the component type parameter and returns 0 when it does not
    /// parse. For example, "12" gives 12, "12.0" gives 12 and "1.5" gives 0.
    /// </summary>
    public int Height
    {
      get
      {
        string componentTypeParameter = component.GetComponentTypeParameter(ParamsStorage.BodyShapeHeight);
        return int.TryParse(componentTypeParameter, NumberStyles.Any, CultureInfo.InvariantCulture, out int result) ? result : 0;
      }
    }

    /// <summary>
    /// Falls back to the designator when DisplayName is null.
    /// </summary>
    public string GetDisplayName() => component?.DisplayName ?? Designator;

    /// <summary>
    /// Succeeds only when the component's prototype is a Part, for example not when it is some
    /// other BasePart.
    /// </summary>
    public bool TryGetInstancePrototype(out Part prototype)
    {
      if (component.Prototype is Part prototype1)
      {
        prototype = prototype1;
        return true;
      }

      prototype = null;
      return false;
    }

    public void SetName(string name) => component.SetName(name);
    public bool HasProperty(string name) => throw new NotSupportedException();
  }
}
