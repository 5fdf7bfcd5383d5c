/*
 * Nested scope for data changes whose shared state lives only on the outermost scope: an object
 * state tracker and sets of entities and extensions updated from source. Only the isOuter
 * constructor allocates these. Inner scopes leave their fields null and reach the outer instances
 * through the manager, so all nested scopes share one tracker and one set of each kind.
 */
using System.Collections.Generic;
using Melnotro.Infrastructure.Data;
using Melnotro.Infrastructure.Transactions;

namespace Melnotro.Data.XLibraries.DataSource
{
  internal class DataChangeScope : NestedScope
  {
    private readonly ObjectStateTracker stateTracker;
    private readonly HashSet<Entity> updatedFromSourceEntities;
    private readonly HashSet<EntityExtension> updatedFromSourceEntityExtensions;

    public DataChangeScope() : this(false)
    {
    }

    public DataChangeScope(bool isOuter)
    {
      if (isOuter)
      {
        stateTracker = new ObjectStateTracker();
        updatedFromSourceEntities = new HashSet<Entity>();
        updatedFromSourceEntityExtensions =  new HashSet<EntityExtension>();
      }
    }

    /// <summary>
    /// The cast assumes this scope is managed by a NestedScopeManager&lt;DataChangeScope&gt;.
    /// </summary>
    protected new NestedScopeManager<DataChangeScope> Manager =>
      (NestedScopeManager<DataChangeScope>) base.Manager;

    public ObjectStateTracker StateTracker => Manager.OuterScope.stateTracker;

    public HashSet<Entity> UpdatedFromSourceEntities => Manager.OuterScope.updatedFromSourceEntities;
    public HashSet<EntityExtension> UpdatedFromSourceEntityExtensions => Manager.OuterScope.updatedFromSourceEntityExtensions;
  }
}
