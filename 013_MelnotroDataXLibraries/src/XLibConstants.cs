#region Usings

using System;
using System.Collections.Generic;

#endregion

namespace Melnotro.Data.XLibraries
{
    /// <summary>
    /// Constants shared between client and server
    /// </summary>
    public static class XLibConstants
    {
        /// <summary>
        /// Unique identifier of material library kind.
        /// </summary>
        public static readonly Guid MaterialLibraryKindId = new Guid("c4b0c075-7cb9-4b06-9ee0-88a5df359c69");

        /// <summary>
        /// Unique identifier of layer stack library kind.
        /// </summary>
        public static readonly Guid LayerStackLibraryKindId = new Guid("3df373ea-ceb0-4a4c-8b26-eec9bd0f4cd7");

        /// <summary>
        /// Unique identifier of manufacturing library kind.
        /// </summary>
        public static readonly Guid ManufacturingLibraryKindId = new Guid("9ed43259-d767-44b1-a011-a461e59cca92");

        /// <summary>
        /// Unique identifier of Melnotro Material library.
        /// </summary>
        public static readonly Guid MelnotroMaterialLibraryId = new Guid("33680a0f-c663-4594-8f46-6ada8b6133b2");

        /// <summary>
        /// Unique identifier of Melnotro LayerStack Base library.
        /// </summary>
        public static readonly Guid MelnotroLayerStackBaseLibraryId = new Guid("a25219f0-b340-4e38-964f-16dea1883a21");

        /// <summary>
        /// Unique identifier of Melnotro LayerStack Standard library.
        /// </summary>
        public static readonly Guid MelnotroLayerStackStandardLibraryId = new Guid("2b167304-e7e7-4427-ab01-4c514e78ab09");

        /// <summary>
        /// Unique identifier of Melnotro LayerStack Printedl library.
        /// </summary>
        public static readonly Guid MelnotroLayerStackPrintedLibraryId = new Guid("45d3b58f-30ff-4bbe-87aa-9570c821a1d5");

        /// <summary>
        /// Unique identifier of Melnotro LayerStack library.
        /// </summary>
        public static readonly Guid MelnotroLayerStackLibraryId = new Guid("b1edcada-8580-4e23-9421-5413a704c53f");

        /// <summary>
        /// Unique identifier of Melnotro Manufacturing library.
        /// </summary>
        public static readonly Guid MelnotroManufacturingLibraryId = new Guid("8a03261c-8090-461c-963d-dced299dd4e8");


        /// <summary>
        /// Contract namespace for all DTOs
        /// </summary>
        public const string ContractNamespace = "http://xlibraries.example/ns/Data/XLibraries";

        /// <summary>
        /// Contract namespace for all OData entities in XLibServer WCF service
        /// </summary>
        public const string ODataNamespace = "Melnotro.Data.XLibraries";

        /// <summary>
        /// Well known library kind ID's. Will be used if partner can not type such library.
        /// </summary>
        public static readonly IReadOnlyDictionary<Guid, string> WellKnownLibraryKinds =
            new Dictionary<Guid, string>
            {
                {MaterialLibraryKindId, "Material Library"},
                {LayerStackLibraryKindId, "Layer Stack Library"},
                {ManufacturingLibraryKindId, "Manufacturing Library"},
            };

        /// <summary>
        /// Well known library name. Will be used if partner can not typ such library.
        /// </summary>
        public static readonly IReadOnlyDictionary<Guid, string> WellKnownLibraryIds =
            new Dictionary<Guid, string>
            {
                {MelnotroMaterialLibraryId, "Melnotro Material Library"},
                {MelnotroManufacturingLibraryId, "Melnotro Manufacturing Library"},
            };

        /// <summary>
        /// Current supported xlib-local library data model version.
        /// </summary>
        /// <remarks>
        /// 1.1 - initial.
        /// 
        /// 1.2 - in Material library: add conversion functions between relative permittivity frequency dependence and loss tangent
        /// and v2v between stack types in Manufacturing library.
        /// </remarks>
        public static readonly Version CurrentDataModelVersion = new Version("1.2.0.0");
    }
}
