using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Melnotro.Designer.Mechatronic.FusionAddIn.Serialization;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Tests
{
    /// <summary>The Fusion add-in's store of serialized components, read back from the document's attributes.</summary>
    public class SerializedComponentsStorageTests
    {
        // The hidden components were saved in two chunks and the second one is gone: the store reads as corrupted and
        // starts empty (so the next save writes it anew) instead of failing the pull that opens it.
        [Fact]
        public void A_store_missing_a_chunk_is_marked_corrupted_and_starts_empty()
        {
            FusionDesignDocument document = FusionApplication.Get().CreateNewDesignDocument("Hidden components", true);
            document.SetAttribute(AttributesHelper.MelnotroSerializedComponentsGroupName, AttributesHelper.MelnotroSerializedComponentsName + "_0",
                "2 [{\"Designator\":\"R1\",\"Name\":\"R1:1\"},{\"Designator\":\"R2\"");

            var storage = new SerializedComponentsStorage(document, new Mock<IErrorHandlingService> { DefaultValue = DefaultValue.Mock }.Object);

            Assert.True(storage.IsStorageCorrupted);
            Assert.Empty(storage.GetSerializedComponents());
        }
    }
}
