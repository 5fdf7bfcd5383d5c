// The part's tests build the per-project container (internal Bootstrapper) as the module does.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("007_MelnotroGalvariaPluginModels.Tests")]
