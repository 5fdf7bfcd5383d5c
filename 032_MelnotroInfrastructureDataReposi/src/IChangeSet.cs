/*
 * Describes a change set as an id, a user id, a date and a read-only sequence of entries; each
 * entry carries a kind, string forms of an object's id and type, a property name, and old and new
 * values as SObjectDto.
 */
using System;
using System.Collections.Generic;
using Melnotro.Infrastructure.Serialization;

namespace Melnotro.Infrastructure.Data.Repositories
{
    public interface IChangeSet
    {
        int Id { get; set; }
        string UserId { get; set; }
        DateTime Date { get; set; }

        IEnumerable<IChangeSetEntry> Entries { get; }
    }

    public interface IChangeSetEntry
    {
        int Id { get; set; }
        ChangeSetEntryKind Kind { get; set; }
        string ObjId { get; set; }
        string ObjType { get; set; }

        string PropertyName { get; set; }

        SObjectDto NewValue { get; set; }
        SObjectDto OldValue { get; set; }
    }
}
