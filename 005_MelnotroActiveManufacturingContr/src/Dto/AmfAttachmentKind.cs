using System;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
    /// <summary>
    /// Valid well known attachment kinds.
    /// </summary>
    public static class AmfAttachmentKind
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        public const String Unknown = "Unknown";

        /// <summary>
        /// Order picture.
        /// </summary>
        public const string OrderPicture = "OrderPicture";

        /// <summary>
        /// PCB manufacturing package.
        /// </summary>
        public const string PcbManufacturingPackage = "PcbManufacturingPackage";

        /// <summary>
        /// PCB fabrication CAM review.
        /// </summary>
        public const string PcbFabConfirmationReview = "PcbFabConfirmationReview";

        /// <summary>
        /// Bill of materials.
        /// </summary>
        public const string Bom = "Bom";
    }
}
