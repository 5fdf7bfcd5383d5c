/*
 * Groups downloadable assembly drawing files with a package name and a download URL; all three
 * properties are nullable and stay null when absent.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

public class DesAssemblyDrawings
{
    [JsonProperty(PropertyName = "assemblyDrawingFiles")]
    public List<DesDownloadableFile>? AssemblyDrawingFiles { get; set; }

    [JsonProperty(PropertyName = "packageName")]
    public string? PackageName { get; set; }
    
    [JsonProperty(PropertyName = "downloadUrl")]
    public string? DownloadUrl { get; set; }
}
