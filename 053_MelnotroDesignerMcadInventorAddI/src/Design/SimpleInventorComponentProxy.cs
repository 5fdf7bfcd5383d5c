/*
 * Wraps one Inventor component occurrence behind the component-proxy interface. Name, designator,
 * transformation and locked state are read and written straight on the occurrence. Component-type
 * and custom parameters go to the part document the occurrence references. ToSerializedComponent
 * copies a fixed set of these values into a SerializedInventorComponent. Transformations pass
 * through the given TransformService in both directions. UpdateName keeps the designator in braces
 * at the end of the occurrence name.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Melnotro.Designer.Mcad.InventorAddIn.Design.Serialization;
using Melnotro.Designer.Mcad.InventorAddIn.Enumerations;
using Melnotro.Designer.Mcad.InventorAddIn.Extensions;
using Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mcad.InventorAddIn.Services;
using Melnotro.Designer.Mcad.InventorAddIn.Tools;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using Melnotro.Designer.Mechatronic.Plugin.Common.Design;
using Melnotro.Designer.Mechatronic.Plugin.Common.Design.Serialization;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using LinearAlgebra;
using LinearAlgebra.Matricies;
using NLog;
using Inventor;
using SerializedComponent = Melnotro.Designer.Mechatronic.Plugin.Common.Design.Serialization.SerializedComponent<Inventor.ComponentOccurrence>;

namespace Melnotro.Designer.Mcad.InventorAddIn.Design;

public class SimpleInventorComponentProxy : IInventorComponentProxy
{
    private readonly ComponentOccurrence occurrence;
    private readonly TransformService transformService;

    public SimpleInventorComponentProxy(ComponentOccurrence occurrence, TransformService transformService)
    {
        this.occurrence = occurrence;
        this.transformService = transformService;
    }

    public ComponentOccurrence Instance => occurrence;

    /// <summary>
    /// The result is always a SerializedInventorComponent. The "as" cast returns null when
    /// TSerialized is not that type or one of its base types.
    /// </summary>
    public TSerialized ToSerializedComponent<TSerialized>()
        where TSerialized : SerializedComponent, new()
    {
        var result = new SerializedInventorComponent
        {
            Designator = Designator,
            BoardRegion = BoardRegion,
            Transformation = Transformation,
            IsLocked = IsLocked
        };
        result.SetProperty(ParamsStorage.ComponentVariantParameter, GetProperty(ParamsStorage.ComponentVariantParameter));
        result.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterId, GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterId));
        result.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterDisplayName, GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterDisplayName));
        result.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterPartName, GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterPartName));
        result.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterIdOnServer, GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterIdOnServer));
        result.SetComponentTypeParameter(ParamsStorage.ComponentTypeParameterFileHash, GetComponentTypeParameter(ParamsStorage.ComponentTypeParameterFileHash));
        // The serialized copy is always marked as a plain component, whatever type is stored on
        // the occurrence.
        result.SetCollaborationComponentType(CollaborationComponentType.Component);
        result.SetIntParameter(ParamsStorage.BodyShapeHeight, Height);

        return (object)result as TSerialized;
    }

    public string Name
    {
        get => occurrence.Name;
        set => occurrence.Name = value;
    }

    public string Designator
    {
        get => occurrence.GetDesignator();
        set => occurrence.SetDesignator(value);
    }

    public DoubleMatrix Transformation
    {
        get => transformService.ConvertInventorMatrixToDoubleMatrix(occurrence.Transformation);
        set => occurrence.Transformation = transformService.ConvertDoubleMatrixToInventorMatrix(value);
    }

    /// <summary>
    /// Locking maps onto Inventor grounding. A grounded occurrence is reported as locked.
    /// </summary>
    public bool IsLocked
    {
        get => occurrence.Grounded;
        set => occurrence.Grounded = value;
    }

    /// <summary>
    /// Properties are stored in the collaboration storage on the occurrence, keyed by name, not on
    /// the part document.
    /// </summary>
    public string GetProperty(string key)
    {
        return occurrence.GetParameter(PartDocumentExtension.CollaborationStorageName(), key);
    }

    public void SetProperty(string key, string value)
    {
        occurrence.SetParameter(PartDocumentExtension.CollaborationStorageName(), key, value);
    }

    /// <summary>
    /// The per-key GetProperty and SetProperty are the only supported property access. This method
    /// and the two bulk methods below throw NotSupportedException.
    /// </summary>
    public void DeleteProperty(string key)
    {
        throw new NotSupportedException();
    }

    public Dictionary<string, string> GetProperties()
    {
        throw new NotSupportedException();
    }

    public void SetProperties(Dictionary<string, string> properties)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Kept only in this proxy object and not written to the occurrence, so a new proxy for the
    /// same occurrence starts with null.
    /// </summary>
    public string BoardRegion { get; set; }

    public bool GetIsUses3dModelFromAdLibrary()
    {
        return occurrence.GetIsUses3dModelFromAdLibrary();
    }

    /// <summary>
    /// A missing height parameter reads as 0.
    /// </summary>
    public int Height => GetNullableIntParameter(ParamsStorage.BodyShapeHeight) ?? default;

    public string GetDisplayName()
    {
        // Falls back to the designator only when Name is null. An empty name is returned as is.
        return Name ?? Designator;
    }

    /// <summary>
    /// Values are stored on the referenced part document rather than on the occurrence. When the
    /// definition is not a part, nothing is written and the getter below returns null.
    /// </summary>
    public void SetComponentTypeParameter(string name, string value = "1")
    {
        var document = occurrence.Definition.Document as PartDocument;
        document?.SetComponentTypeParameter(name, value);
    }

    public string GetComponentTypeParameter(string name)
    {
        var document = occurrence.Definition.Document as PartDocument;
        return document?.GetComponentTypeParameter(name);
    }

    public void SetCustomParam(string name, string value)
    {
        if (TryGetPartDocument(out PartDocument document))
        {
            document.SetCustomParam(name, value);
        }
    }

    public string GetCustomParam(string name)
    {
        if (TryGetPartDocument(out PartDocument document))
        {
            return document.GetCustomParam(name);
        }

        return null;
    }

    public bool TryGetPartDocument(out PartDocument partDocument)
    {
        // Succeeds only when the occurrence's definition document is a part. For any other
        // document type, partDocument is set to null.
        if (occurrence.Definition.Document is PartDocument document)
        {
            partDocument = document;
            return true;
        }

        partDocument = null;
        return false;
    }

    public int? GetNullableIntParameter(string paramName)
    {
        return occurrence.GetNullableIntParameter(paramName);
    }

    public void SetIntParameter(string paramName, int value)
    {
        occurrence.SetIntParameter(paramName, value);
    }

    public void SetCollaborationComponentType(CollaborationComponentType componentType)
    {
        // The enum is stored as its string form in the occurrence's component-type parameter.
        var project = EnumConverter.EnumToString(componentType);
        occurrence.SetComponentParameter(ParamsStorage.ComponentParameterType, project);
    }

    /// <summary>
    /// The designator lives in braces at the end of the name. A name with no '{' gets one appended:
    /// "R1" becomes "R1{C5}". Otherwise everything after the first '{' is replaced: "Part{R1}x"
    /// becomes "Part{C5}".
    /// </summary>
    internal void UpdateName(string newDesignator)
    {
        var startIndexOfDesignator = Name.IndexOf('{');
        if (startIndexOfDesignator == -1)
        {
            Name = $"{Name}{{{newDesignator}}}";
        }
        else
        {
            Name = $"{Name.Substring(0, startIndexOfDesignator + 1)}{newDesignator}}}";
        }
    }

}
