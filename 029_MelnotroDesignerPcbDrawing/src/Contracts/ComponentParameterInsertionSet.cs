/*
 * Keeps insertions in indexed slots where a slot may be null, so a label keeps its position
 * number. GetOrCreate grows the list with null slots up to the requested index and fills an empty
 * slot with a new insertion. Compact clears insertions that have no parameter and then trims null
 * slots from the end. AsEnumerable can hide both kinds of empty slot, and Clone rebuilds the set
 * slot by slot.
 */
using System.Linq;
using System.Collections.Generic;
using System.Collections;

namespace Melnotro.Designer.PcbDrawing.Contracts;

public class ComponentParameterInsertionSet
{
    private readonly List<ComponentParameterInsertion> insertions;

    public ComponentParameterInsertionSet()
    {
        insertions = new List<ComponentParameterInsertion>();
    }

    public void Assign(IEnumerable<ComponentParameterInsertion> items)
    {
        insertions.Clear();
        insertions.AddRange(items);
    }

    public ComponentParameterInsertion GetOrCreate(int index, System.Windows.Media.Color defaultColor)
    {
        // Pads with null slots; with a count of 1 and index 3, three nulls are added, then slot 3
        // is filled.
        while (index >= insertions.Count)
        {
            insertions.Add(null);
        }

        if (insertions[index] == null)
        {
            insertions[index] = new ComponentParameterInsertion();
            // The default color applies only to a newly created insertion; an existing one keeps
            // its color.
            insertions[index].Color = defaultColor;
        }

        return insertions[index];
    }

    public ComponentParameterInsertion Get(int index)
    {
        // An index past the end returns null instead of throwing.
        if (index >= insertions.Count)
        {
            return null;
        }

        return insertions[index];
    }

    public int Count => this.insertions.Count;

    public IEnumerable<ComponentParameterInsertion> AsEnumerable(bool nonNullOnly = true)
    {
        if (!nonNullOnly)
        {
            return insertions.AsEnumerable();
        }
        // Skips null slots and insertions whose Parameter is null.
        return insertions.Where(i => i?.Parameter != null);
    }

    public void Compact()
    {
        // First pass: insertions without a parameter become null, so every other insertion keeps
        // its index.
        for (int i = insertions.Count - 1; i >= 0; --i)
        {
            if (insertions[i] != null)
            {
                if (insertions[i].Parameter == null)
                {
                    insertions[i] = null;
                }
            }
        }

        // Second pass removes only trailing nulls. For example, [a, null, b without parameter,
        // null] becomes [a].
        for (int i = insertions.Count - 1; i >= 0; --i)
        {
            if (insertions[i] != null)
            {
                break;
            }

            insertions.RemoveAt(i);
        }
    }

    public ComponentParameterInsertionSet Clone()
    {
        var clone = new ComponentParameterInsertionSet();

        for (int i = 0; i < insertions.Count; i++)
        {
            var original = insertions[i];
            // Null slots are skipped, but a later GetOrCreate pads, so inner gaps keep their
            // indices in the clone while trailing nulls are dropped.
            if (original == null)
            {
                continue;
            }

            var target = clone.GetOrCreate(i, original.Color);
            // FontStyle is cloned; Location and Parameter are assigned directly.
            target.FontStyle = original.FontStyle?.Clone();
            target.Location = original.Location;
            target.Parameter = original.Parameter;
        }

        return clone;
    }
}
