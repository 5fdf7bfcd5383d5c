/*
 * Identifies the host product by comparing the product-line GUID from the client's product info
 * against fixed GUID strings, and keeps the answer in a static field for later reads. HostProduct
 * resolves the product once. IsCMFree combines that cached product with a free-license flag that
 * is read again on each call.
 */
using System;
using Melnotro.Designer.Mechatronic.Contracts;
using DXP;

namespace Melnotro.Designer.Mechatronic.Platform
{
    public static class HostUtils
    {
        private static string circuitMakerGuid = "7673202F-D04D-4367-8D6A-CB17B3438302";
        private static string circuitStudioGuid = "BB2F0346-F0F4-46D0-9506-5AF46460F341";
        private static string melnotroDesignerGuid = "09D0A56F-4AC4-4159-9D7F-CE64A7A29346";
        private static string nexusGuid = "9AFE-4A8F-A00E-EDC1648587A6";

        public static bool IsCMFree() => HostProduct == HostProduct.CircuitMakerFree && IsFreeLicenseAvailable;
        /// <summary>
        /// Null until HostProduct is first read. After that it holds the resolved product, so later
        /// changes in product info are not seen.
        /// </summary>
        private static HostProduct? hostProduct;

        public static HostProduct HostProduct
        {
            get
            {
                if (hostProduct.HasValue)
                    return hostProduct.Value;
                
                // Checks run in this order and stop at the first match, and each check reads
                // ProductGuid again. No match yields Unknown, which is cached like any other
                // result.
                if (IsMelnotroDesigner)
                    hostProduct = HostProduct.MelnotroDesigner;
                else if (IsNexus)
                    hostProduct = HostProduct.Nexus;
                else if (IsCircuitMaker)
                    hostProduct = HostProduct.CircuitMakerFree;
                else if (IsCircuitStudio)
                    hostProduct = HostProduct.CircuitStudio;
                else
                    hostProduct = HostProduct.Unknown;

                return hostProduct.Value;
            }
        }

        private static bool IsCircuitMaker => ProductGuid.Equals(circuitMakerGuid, StringComparison.OrdinalIgnoreCase);
        private static bool IsCircuitStudio => ProductGuid.Equals(circuitStudioGuid, StringComparison.OrdinalIgnoreCase);
        private static bool IsMelnotroDesigner => ProductGuid.Equals(melnotroDesignerGuid, StringComparison.OrdinalIgnoreCase);
        private static bool IsNexus => ProductGuid.Equals(nexusGuid, StringComparison.OrdinalIgnoreCase);

        private static string ProductGuid => IClientHelper.ProductInfo(GlobalVars.Client).GetValue("DesignSpace", "ProductLineGuid");
        /// <summary>
        /// A missing UI value gives false through the null-conditional. A value equal to "True"
        /// ignoring case, such as "true", gives true.
        /// </summary>
        private static bool IsFreeLicenseAvailable => IClientHelper.ProductInfo(GlobalVars.Client).GetValue("UI", "FreeLicenseAvailable")?.Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase) ?? false;

        public const string DocKindMba = "MultiBoardAssembly";
        public const string DocKindHarnessLayout = "HarnessLayoutDrawing";
    }
}
