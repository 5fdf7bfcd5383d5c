/*
 * Implements format painting between drawing items. Each registered type has a fixed, ordered list
 * of formatting properties, which are read through reflection. Values are then copied slot by slot
 * onto another registered item. Slots are paired by index, not by name, so each registration
 * checks that slot i has the same property type as slot i of every type added before it. Copy
 * keeps a snapshot for a later Paste, and every apply runs its property changes inside one
 * multi-command transaction of the commands service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Reflection;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using DXP.Board.Editor;

namespace Melnotro.Designer.PcbDrawing;

[Export(typeof(IFormatProviderService))]
internal class FormatProviderService : IFormatProviderService
{
    /// <summary>
    /// Keys are exact runtime types; a property name that does not resolve leaves a null slot,
    /// which every later step skips.
    /// </summary>
    private readonly Dictionary<Type, PropertyInfo[]> typeProps;
    [Import] private ICommandsService commandsService;

    /// <summary>
    /// Snapshot taken by Copy; while it is null, Paste reaches ApplyFormat and returns there
    /// without changing anything.
    /// </summary>
    private Tuple<PropertyInfo, object>[] clipboard;

    public FormatProviderService()
    {
        typeProps = new Dictionary<Type, PropertyInfo[]>();
        InitializeTypProps();
    }

    private void InitializeTypProps()
    {
        AddTypeProp(typeof(TextDocumentItem), new[]
        {
            "Font", "Color", "UseDocumentFont", "HorizontalAlignment", "VerticalAlignment", "FillStyle"
        });

        AddTypeProp(typeof(NoteDocumentItem),
            new[] { "ElementFont", "ElementTextColor", "UseDocumentFontForElements" });
        AddTypeProp(typeof(LinkedTextElementItem), new[] { "FontStyle", "TextColor", "UseDocumentFont" });
    }

    private void AddTypeProp(Type type, IEnumerable<string> props)
    {
        var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.SetProperty;
        var propInfos = props.Select(p => type.GetProperty(p, flags)).ToArray();

        // Checks the new array against every type registered so far, slot by slot, up to the
        // shorter length; for example, LinkedTextElementItem's slot 0 "FontStyle" is compared with
        // TextDocumentItem's slot 0 "Font", and differing property types throw.
        foreach (var tp in typeProps)
        {
            for (var i = 0; i < tp.Value.Length; i++)
            {
                if (i >= propInfos.Length)
                    break;

                // A null slot on either side is skipped, so an unresolved property never triggers
                // the type check.
                if (tp.Value[i]?.PropertyType == null)
                    continue;
                if (propInfos[i]?.PropertyType != null && tp.Value[i].PropertyType != propInfos[i].PropertyType)
                    throw new Exception(
                        $"Incompatible formatting types {tp.Value[i]} and {propInfos[i]}");
            }
        }

        // Dictionary.Add throws if the same type is registered twice.
        typeProps.Add(type, propInfos);
    }

    public bool Supports(object item)
    {
        // The match is on the exact type, so a subclass of a registered type is not supported.
        return item != null && typeProps.ContainsKey(item.GetType());
    }

    private bool IsFormatTheSame(object source, object target)
    {
        if (!ValidateItems(source, target))
            return false;

        var targetValues = GetFormatValues(target);
        var sourceValues = GetFormatValues(source);

        // Slots beyond the shorter array, and slots whose property is missing on either side, are
        // ignored; any other pair of unequal values means the formats differ.
        for (var i = 0; i < targetValues.Length; i++)
        {
            if (i >= sourceValues.Length)
                break;

            if (targetValues[i].Item1 == null || sourceValues[i].Item1 == null)
                continue;

            // The static Equals is used, so a null value in either slot compares without throwing
            // here.
            if (!object.Equals(targetValues[i].Item2, sourceValues[i].Item2))
                return false;
        }

        return true;
    }

    public bool CanApplyFormat(object source, object target, bool checkIfSame)
    {
        if (!ValidateItems(source, target))
            return false;

        // With checkIfSame, the apply is refused when it would change nothing.
        if (checkIfSame && IsFormatTheSame(source, target))
            return false;

        return true;
    }

    public void ApplyFormat(DrawingDocument document, object source, object target)
    {
        if (!ValidateItems(source, target))
            return;

        ApplyFormat(document, target, GetFormatValues(source));
    }

    public void Copy(object source)
    {
        if (!Supports(source))
            return;
        clipboard = GetFormatValues(source);
    }

    public void Paste(DrawingDocument document, object target)
    {
        if (!Supports(target))
            return;

        ApplyFormat(document, target, clipboard);
    }

    public void ApplyFormat(DrawingDocument document, object target, Tuple<PropertyInfo, object>[] values)
    {
        if (document == null || target == null || values == null)
            return;

        if (!typeProps.TryGetValue(target.GetType(), out var props))
            return;

        // Every property change below runs inside this transaction, which is committed after the
        // loop.
        commandsService.BeginMultiCommandTransaction();

        for (var i = 0; i < props.Length; i++)
        {
            if (i >= values.Length)
                break;

            // values[i].Item1 is the source's property in slot i; skipping nulls without shifting
            // keeps target slot i paired with source slot i.
            if (props[i] == null || values[i].Item1 == null)
                continue;

            // Each change goes through a command by property name, not through a direct
            // PropertyInfo set.
            var command = new ObjectPropertyChangeCommand
            {
                Document = document,
                Object = target,
                PropertyName = props[i].Name,
                Value = values[i].Item2
            };
            commandsService.Execute(command);
        }

        commandsService.CommitMultiCommandTransaction(false);
    }

    private Tuple<PropertyInfo, object>[] GetFormatValues(object item)
    {
        // Returns null for an unregistered type; the public callers only pass items that pass
        // Supports.
        if (!typeProps.TryGetValue(item.GetType(), out var props))
            return null;
        // p?.GetValue turns a null slot into a (null, null) pair, so the indexes stay aligned.
        return props.Select(p => new Tuple<PropertyInfo, object>(p, p?.GetValue(item))).ToArray();
    }

    private bool ValidateItems(object source, object target)
    {
        return source != null && target != null && Supports(source) && Supports(target);
    }
}
