using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH;

/// <summary>
/// Implementation of component
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ISch_Implementation : ISch_BasicContainer
{
    /// <summary>
    /// Sets the State of property Sch_Implementation::Description.
    /// </summary>
    [DispId(502321)]
    void SetState_Description(string argValue);

    /// <summary>
    /// Sets the State of property Sch_Implementation::ModelName.
    /// </summary>
    [DispId(502322)]
    void SetState_ModelName(string argValue);

    /// <summary>
    /// Sets the State of property Sch_Implementation::ModelType.
    /// </summary>
    [DispId(502323)]
    void SetState_ModelType(string argValue);

    /// <summary>
    /// Sets the State of property Sch_Implementation::IntegratedModel.
    /// </summary>
    [DispId(502324)]
    void SetState_IntegratedModel(bool argValue);

    /// <summary>
    /// Sets the State of property Sch_Implementation::DatabaseModel.
    /// </summary>
    [DispId(502325)]
    void SetState_DatabaseModel(bool argValue);

    /// <summary>
    /// Sets the State of property Sch_Implementation::DatalinksLocked.
    /// </summary>
    [DispId(502326)]
    void SetState_DatalinksLocked(bool argValue);

    /// <summary>
    /// Sets the State of property Sch_Implementation::DatabaseDatalinksLocked.
    /// </summary>
    [DispId(502327)]
    void SetState_DatabaseDatalinksLocked(bool argValue);

    /// <summary>
    /// Sets the State of property Sch_Implementation::IsCurrent.
    /// </summary>
    [DispId(502328)]
    void SetState_IsCurrent(bool argValue);

    /// <summary>
    /// Sets the State of property Sch_Implementation::MapAsString.
    /// </summary>
    [DispId(502329)]
    void SetState_MapAsString(string argValue);

    /// <summary>
    /// Returns the State of property Sch_Implementation::Description.
    /// </summary>
    [DispId(502330)]
    string GetState_Description();

    /// <summary>
    /// Returns the State of property Sch_Implementation::ModelName.
    /// </summary>
    [DispId(502331)]
    string GetState_ModelName();

    /// <summary>
    /// Returns the State of property Sch_Implementation::ModelType.
    /// </summary>
    [DispId(502332)]
    string GetState_ModelType();

    /// <summary>
    /// Returns the State of property Sch_Implementation::IntegratedModel.
    /// </summary>
    [DispId(502333)]
    bool GetState_IntegratedModel();

    /// <summary>
    /// Returns the State of property Sch_Implementation::DatabaseModel.
    /// </summary>
    [DispId(502334)]
    bool GetState_DatabaseModel();

    /// <summary>
    /// Returns the State of property Sch_Implementation::DatalinksLocked.
    /// </summary>
    [DispId(502335)]
    bool GetState_DatalinksLocked();

    /// <summary>
    /// Returns the State of property Sch_Implementation::DatabaseDatalinksLocked.
    /// </summary>
    [DispId(502336)]
    bool GetState_DatabaseDatalinksLocked();

    /// <summary>
    /// Returns the State of property Sch_Implementation::IsCurrent.
    /// </summary>
    [DispId(502337)]
    bool GetState_IsCurrent();

    /// <summary>
    /// Returns the State of property Sch_Implementation::MapAsString.
    /// </summary>
    [DispId(502338)]
    string GetState_MapAsString();

    /// <summary>
    /// Returns the State of property Sch_Implementation::DatafileLinkCount.
    /// </summary>
    [DispId(502339)]
    int GetState_DatafileLinkCount();

    /// <summary>
    /// Returns the State of property Sch_Implementation::SchDefinerByInterfaceDesignator.
    /// </summary>
    [DispId(502340)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_SchDefinerByInterfaceDesignator(string argS);

    /// <summary>
    /// Returns the State of property Sch_Implementation::SchDatafileLink.
    /// </summary>
    [DispId(502341)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_SchDatafileLink(int argI);

    /// <summary>
    /// Invokes method Sch_Implementation::AddDataFileLink.
    /// </summary>
    [DispId(502342)]
    void AddDataFileLink(string argnEntityName, string argLocation, string argFileKind);

    /// <summary>
    /// Invokes method Sch_Implementation::ClearAllDatafileLinks.
    /// </summary>
    [DispId(502343)]
    void ClearAllDatafileLinks();

    /// <summary>
    /// Invokes method Sch_Implementation::Map_Import_FromUser.
    /// </summary>
    [DispId(502344)]
    bool Map_Import_FromUser(bool arglowOneToMany);

    /// <summary>
    /// Invokes method Sch_Implementation::LockImplementation.
    /// </summary>
    [DispId(502345)]
    void LockImplementation();

    /// <summary>
    /// Sets the State of property Sch_Implementation::UseComponentLibrary.
    /// </summary>
    [DispId(502346)]
    void SetState_UseComponentLibrary(bool argValue);

    /// <summary>
    /// Returns the State of property Sch_Implementation::UseComponentLibrary.
    /// </summary>
    [DispId(502347)]
    bool GetState_UseComponentLibrary();

    /// <summary>
    /// Sets the State of property Sch_Implementation::ModelVaultGUID.
    /// </summary>
    [DispId(502348)]
    void SetState_ModelVaultGUID(string argValue);

    /// <summary>
    /// Sets the State of property Sch_Implementation::ModelItemGUID.
    /// </summary>
    [DispId(502349)]
    void SetState_ModelItemGUID(string argValue);

    /// <summary>
    /// Sets the State of property Sch_Implementation::ModelRevisionGUID.
    /// </summary>
    [DispId(502350)]
    void SetState_ModelRevisionGUID(string argValue);

    /// <summary>
    /// Returns the State of property Sch_Implementation::ModelRevisionGUID.
    /// </summary>
    [DispId(502351)]
    string GetState_ModelRevisionGUID();

    /// <summary>
    /// Returns the State of property Sch_Implementation::ModelItemGUID.
    /// </summary>
    [DispId(502352)]
    string GetState_ModelItemGUID();

    /// <summary>
    /// Returns the State of property Sch_Implementation::ModelVaultGUID.
    /// </summary>
    [DispId(502353)]
    string GetState_ModelVaultGUID();
}
