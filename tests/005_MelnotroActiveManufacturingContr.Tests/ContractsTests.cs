/*
 * Checks the active-manufacturing contract types in two ways. The first is which fields the
 * order-operation comparer counts when deciding equality. The second is that a saved delivery
 * address, an invoice and an order come back intact from DataContractSerializer. Each
 * serialization test writes into a MemoryStream, rewinds it, and reads it back with the same
 * serializer instance.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Xunit;

namespace Melnotro.ActiveManufacturing.Contracts.Tests
{
    public class ContractsTests
    {
        [Fact]
        public void Order_operations_are_the_same_when_operation_suggestion_and_ordering_match()
        {
            // The first two entries match in all three fields. The third differs only in
            // IsSuggested, and the fourth only in Ordering.
            var operations = new[]
            {
                new AmfOrderOperationDto { Operation = "Cancel", Ordering = 1, IsSuggested = false },
                new AmfOrderOperationDto { Operation = "Cancel", Ordering = 1, IsSuggested = false },
                new AmfOrderOperationDto { Operation = "Cancel", Ordering = 1, IsSuggested = true },
                new AmfOrderOperationDto { Operation = "Cancel", Ordering = 2, IsSuggested = false },
            };

            // Only the first two entries collapse, so four items give three; this shows that both
            // IsSuggested and Ordering take part in equality.
            Assert.Equal(3, operations.Distinct(AmfOrderOperationEqualityComparer.Default).Count());
            // A null right-hand argument must compare unequal rather than throw.
            Assert.False(AmfOrderOperationEqualityComparer.Default.Equals(operations[0], null));
        }

        [Fact]
        public void A_saved_delivery_address_travels_in_the_contract_namespace()
        {
            var serializer = new DataContractSerializer(typeof(AmfSavedDeliveryAddressDto));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, new AmfSavedDeliveryAddressDto { Id = 7, Csid = 3, City = "Oslo", Country = Melnotro.Infrastructure.Globalization.Country.MO });
                // WriteObject leaves the stream positioned at its end, so it must be rewound
                // before XDocument.Load can read anything.
                stream.Position = 0;
                var xml = System.Xml.Linq.XDocument.Load(stream);
                Assert.Equal(AmfConstants.ContractNamespace, xml.Root.Name.NamespaceName);
                // XDocument.Load consumed the stream, so it is rewound again for ReadObject.
                stream.Position = 0;
                var read = (AmfSavedDeliveryAddressDto)serializer.ReadObject(stream);
                Assert.Equal(7, read.Id);
                Assert.Equal(3, read.Csid);
                Assert.Equal("Oslo", read.City);
            }
        }

        [Fact]
        public void An_invoice_keeps_its_status_through_the_data_contract()
        {
            var serializer = new DataContractSerializer(typeof(AmfInvoiceDto));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, new AmfInvoiceDto { Number = "INV-7", Status = AmfInvoiceStatus.Paid });
                stream.Position = 0;
                var read = (AmfInvoiceDto)serializer.ReadObject(stream);
                Assert.Equal("INV-7", read.Number);
                Assert.Equal(AmfInvoiceStatus.Paid, read.Status);
            }
        }

        [Fact]
        public void An_order_keeps_its_bom_and_assembly_items_through_the_data_contract()
        {
            var serializer = new DataContractSerializer(typeof(AmfOrderDto));
            using (var stream = new MemoryStream())
            {
                // Items is typed as the base AmfOrderItemDto array, so DataContractSerializer can
                // write the two subclasses only if the contract declares them as known types;
                // otherwise WriteObject throws.
                serializer.WriteObject(stream, new AmfOrderDto { Items = new AmfOrderItemDto[] { new AmfOrderItemBomDto(), new AmfOrderItemPcbAsmDto() } });
                stream.Position = 0;
                var read = (AmfOrderDto)serializer.ReadObject(stream);
                // Checking First and Last also confirms that the item order is kept.
                Assert.IsType<AmfOrderItemBomDto>(read.Items.First());
                Assert.IsType<AmfOrderItemPcbAsmDto>(read.Items.Last());
            }
        }
    }
}
