/*
 * Holds a no-connect object's designator together with the parameter dictionary passed in, and
 * looks up parameters by name.
 */
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;

public sealed class NoConnectObjectInfo
{
    public string Designator { get; init; }
    public Dictionary<string, string> Parameters { get; }
    
    public NoConnectObjectInfo(string designator, Dictionary<string, string> parameters)
    {
        Designator = designator;
        Parameters = parameters;
    }
    
    // Db key pl MagCableShielded_0000 -> ilyen paramétertípus lesz, ezt szerezheti meg.
    public string GetParamByName(string name)
    {
        // Returns null for a null dictionary or an empty name, and GetValueOrDefault also gives
        // null for a name that is not present.
        if (Parameters == null || string.IsNullOrEmpty(name))
        {
            return null;
        }

        return Parameters.GetValueOrDefault(name);
    }
}
