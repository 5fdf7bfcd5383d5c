/*
 * Exercises the revision A and revision B schema types in three ways: turning a one-polyline route
 * into each revision's polyline data, writing a revision A person to XML, and reading a revision B
 * enterprise from XML.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using Melnotro.Ipc2581.PcbProcessing.Objects;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using Xunit;
using RevA = Melnotro.Ipc2581.Ipc2581Processing.RevA;
using RevB = Melnotro.Ipc2581.Ipc2581Processing.RevB;

namespace Melnotro.Ipc2581.Tests
{
    public class Ipc2581TypesTests
    {
        [Fact]
        public void A_route_of_one_polyline_keeps_its_segment()
        {
            var polyline = new Polyline();
            // The polyline holds one straight segment from (0, 0) to (1000000, 0) with width
            // 100000, so each revision's parser must produce exactly one step item or step group
            // from it.
            polyline.ContourSegments.Add(new Line(new BoardPoint(new InternalMeasure(0), new InternalMeasure(0)),
                new BoardPoint(new InternalMeasure(1000000), new InternalMeasure(0)), new InternalMeasure(100000)));
            var route = new List<Polyline> { polyline };

            Assert.Single(RevA.PolylineType.Parse(route).PolylineStapItems);
            Assert.Single(RevB.Extensions.PolylineExtensions.Parse(route).PolyStepGroups);
        }

        [Fact]
        public void A_revision_A_person_writes_its_role_reference_as_roleRef()
        {
            var xml = new StringWriter();
            new XmlSerializer(typeof(RevA.PersonType)).Serialize(xml, new RevA.PersonType { Name = "Ann", RoleRef = "Owner" });

            // The attribute is looked up on the root element by its exact name, so any other
            // casing or name returns null and the assertion fails.
            Assert.Equal("Owner", (string)XDocument.Parse(xml.ToString()).Root.Attribute("roleRef"));
        }

        [Fact]
        public void A_revision_B_enterprise_coded_DUNNS_as_the_schema_spells_it_is_read()
        {
            var file = "<IPC-2581 revision=\"B\" xmlns=\"http://webstds.ipc.org/2581\"><LogisticHeader>"
                       + "<Enterprise id=\"Enterprise\" code=\"123456789\" codeType=\"DUNNS\"/></LogisticHeader></IPC-2581>";

            // The default namespace passed to the serializer must match the document's xmlns; if
            // it did not, the root element would not match and Deserialize would throw
            // InvalidOperationException.
            var read = (RevB.Data.IPC2581Type)new XmlSerializer(typeof(RevB.Data.IPC2581Type), "http://webstds.ipc.org/2581")
                .Deserialize(new StringReader(file));

            // The codeType text is all capitals in the document but must read as the Duns enum
            // member.
            Assert.Equal(RevB.Data.EnterpriseCodeType.Duns, read.LogisticHeader.Enterprises[0].CodeType);
        }
    }
}
