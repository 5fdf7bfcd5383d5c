/*
 * Declares the environments that V1 serialization uses to move between styles and integer ids.
 * IFillDataEnvironment exposes a source document, a parameter service and four IResourceIdProvider
 * instances that map style objects to ids, plus Contains and GetResourceId overloads for each
 * style type. IFillObjectEnvironment maps the other way: given an id, it checks for and returns a
 * fill, font, arrow or line style through IResourceProvider instances, alongside a target document
 * and preferences. The two generic provider interfaces carry the two halves of that mapping.
 */
using System;
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

/// <summary>
///     Описывает окружение для проверки и заполнения заливок.
/// </summary>
public interface IFillDataEnvironment
{
    DrawingDocument SourceDocument { get; }
    IResourceIdProvider<FillStyle> FillStyleIdProvider { get; }
    IResourceIdProvider<FontStyle> FontStyleIdProvider { get; }
    IResourceIdProvider<ArrowStyle> ArrowStyleIdProvider { get; }
    IResourceIdProvider<LineStyle> LineStyleIdProvider { get; }

    IDocumentParameterService ParametersService { get; }

    /// <summary>
    /// The compiler picks each overload from the static type of the argument, so there is one
    /// Contains and one GetResourceId for each of the four style types.
    /// </summary>
    bool Contains(FillStyle style);
    bool Contains(FontStyle style);
    bool Contains(ArrowStyle style);
    bool Contains(LineStyle style);

    int GetResourceId(FillStyle style);
    int GetResourceId(FontStyle style);
    int GetResourceId(ArrowStyle style);
    int GetResourceId(LineStyle style);
}

/// <summary>
///     Описывает окружение для проверки и заполнения данных для заливки.
/// </summary>
internal interface IFillObjectEnvironment
{
    DrawingDocument FillingDocument { get; }

    IResourceProvider<FillStyle> FillStyleProvider { get; }
    IResourceProvider<FontStyle> FontStyleProvider { get; }
    IResourceProvider<ArrowStyle> ArrowStyleProvider { get; }
    IResourceProvider<LineStyle> LineStyleProvider { get; }

    // Legacy для поддержки совместимости
    IEnumerable<BomColumnData> GroupPattern { get; set; }
    /// <summary>
    /// Only these two legacy properties have setters, so callers can assign them through the
    /// interface; every other member is read-only.
    /// </summary>
    BomDataSourceData LegacyBomDataSource { get; set; }

    IPreferencesService PreferencesService { get; }

    /// <summary>
    /// The id-based checks pair with the Get methods below, which take the same integer id.
    /// </summary>
    bool ContainsFillStyle(int id);
    bool ContainsFontStyle(int id);
    bool ContainsArrowStyle(int id);
    bool ContainsLineStyle(int id);

    FillStyle GetFillStyle(int id);
    FontStyle GetFontStyle(int id);
    ArrowStyle GetArrowStyle(int id);
    LineStyle GetLineStyle(int id);

    void AddUpdateDate(DateTime newDate);
}

/// <summary>
///     Описывает поставщика информации о ресурсах.
/// </summary>
public interface IResourceIdProvider<T>
{
    /// <summary>
    /// T appears as an input here, so the interface stays invariant, unlike IResourceProvider.
    /// </summary>
    bool Contains(T resource);
    int GetResourceId(T fillStyle);

    /// <summary>
    /// Resources exposes the whole style-to-id table as key/value pairs, so it can be enumerated
    /// rather than queried one style at a time.
    /// </summary>
    IEnumerable<KeyValuePair<T, int>> Resources { get; }
}

/// <summary>
///     Описывает поставщика информации о ресурсах.
/// </summary>
public interface IResourceProvider<out T>
{
    /// <summary>
    /// The out modifier makes T covariant: T appears only as a return type, so a provider of a
    /// derived reference type converts to a provider of its base type.
    /// </summary>
    bool Contains(int resourceId);
    T GetResource(int resourceId);
}
