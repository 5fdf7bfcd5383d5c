/*
 * Converts between runtime objects and their stored forms: object ids and types to and from
 * strings, whole objects to and from SObjectDto, and data types to entity types and back.
 */
using System;
using System.Collections.Generic;
using Melnotro.Infrastructure.Serialization;

namespace Melnotro.Infrastructure.Data.Repositories
{
    public interface IChangeSetSerializer
    {
        IEnumerable<Type> SupportedTypes { get; }

        Type GetEntityType(Type dataType);
        IEnumerable<Type> GetDataTypesForEntityType(Type entityType);

        string ObjectIdToString(object data);
        string IdToString(Type dataType, object id);
        object IdFromString(Type dataType, string idstr);

        string TypeToString(Type type);
        Type TypeFromString(string typeName);

        SObjectDto Serialize(object obj);
        object Deserialize(SObjectDto sobj);
    }
}
