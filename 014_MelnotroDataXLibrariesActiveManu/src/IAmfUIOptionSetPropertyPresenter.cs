/*
 * Presents one option-set property in the UI. It names the bound property through the Binding
 * string and chooses an optional editor kind with editor options text. It supplies choices as
 * simple untyped items or as selector item references narrowed by item filters.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{
  [EntityType("8c46073c-93ff-4fcc-b2d3-740bacc85de2")]
  public interface IAmfUIOptionSetPropertyPresenter : IAmfUIElement, IEntity
  {
    string StrictUnit { get; set; }
    ICollection<object> SimpleItems { get; set; }
    ICollection<IEntityReference<IAmfUISelectorItem>> SelectorItems { get; set; }
    LString Placeholder { get; set; }
    LString Name { get; set; }
    ICollection<IEntityReference<IAmfUISelectorItemFilter>> ItemsFilters { get; set; }
    LString Hint { get; set; }
    /// <summary>
    /// EnumTypeId and EditorKind are nullable, so a presenter may leave either one unspecified.
    /// </summary>
    Guid? EnumTypeId { get; set; }
    string EditorOptions { get; set; }
    EAmfPropertyEditorKind? EditorKind { get; set; }
    string Binding { get; set; }
    bool AllowOverride { get; set; }
  }
}
