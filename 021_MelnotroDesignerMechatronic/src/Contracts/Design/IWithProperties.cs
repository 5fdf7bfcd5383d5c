/*
 * Declares a settable array of string-pair properties, marked JsonProperty for Json.NET.
 */
using Newtonsoft.Json;
using System;

namespace Melnotro.Designer.Mechatronic.Contracts.Design
{
    public interface IWithProperties
    {
        [JsonProperty]
        Tuple<string, string>[] Properties { get; set; }
    }
}
