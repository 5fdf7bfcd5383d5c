/*
 * Converts IDX data sets and IDX history records to and from XML. SaveData serializes a data set
 * into a memory buffer, reloads it as an XElement tree to drop nil elements, and only then writes
 * to the caller's stream. LoadData deserializes from the stream and rewraps serializer failures in
 * a plain Exception. The two history methods turn HistoryRecord arrays into an XmlElement in the
 * idx namespace and back, sharing one invariant date format so that written dates parse back
 * exactly.
 */
using System;
using System.ComponentModel.Composition;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic
{
    /// <summary>
    /// Writes and reads IDX 2.0 data sets (IdxSchema2.EDMDDataSet) as XML for the design export,
    /// and the IDX history records. Exported through MEF under IDataSerializationService, which
    /// DesignExportService imports.
    /// </summary>
    [Export(typeof(IDataSerializationService))]
    internal class DataSerializationService : IDataSerializationService
    {
        /// <summary>
        /// SaveData also declares this as the "idx" prefix, and both history methods build and look
        /// up their element names in it, so changing it changes what they write and what they find.
        /// </summary>
        private const string IdxHistoryNamespace = "http://www.ptc.com/edmd/1.0/idx";
        private const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// Invariant culture, e.g. "Sun Mar 17 09:46:06 2013".
        /// </summary>
        private const string IdxHistoryRecordDateFormat = "ddd MMM dd HH:mm:ss yyyy";

        /// <summary>
        /// data must be an EDMDDataSet, since the cast throws otherwise; the caller's stream is
        /// written to but not closed or rewound.
        /// </summary>
        public void SaveData(object data, Stream stream)
        {
            var xs = new XmlSerializer(typeof(IdxSchema2.EDMDDataSet));

            // The schema prefixes are declared once on the root element.
            var nsp = new XmlSerializerNamespaces();
            nsp.Add("xsi", XsiNamespace);
            nsp.Add("administration", "http://www.prostep.org/ecad-mcad/edmd/2.0/administration");
            nsp.Add("computational", "http://www.prostep.org/ecad-mcad/edmd/2.0/computational");
            nsp.Add("d2", "http://www.prostep.org/ecad-mcad/edmd/2.0/geometry.d2");
            nsp.Add("foundation", "http://www.prostep.org/ecad-mcad/edmd/2.0/foundation");
            nsp.Add("pdm", "http://www.prostep.org/ecad-mcad/edmd/2.0/pdm");
            nsp.Add("property", "http://www.prostep.org/ecad-mcad/edmd/2.0/property");
            nsp.Add("idx", IdxHistoryNamespace);

            using (var ms = new MemoryStream())
            {
                xs.Serialize(ms, (IdxSchema2.EDMDDataSet)data, nsp);
                // The serializer leaves the position at the end, so without rewinding
                // XElement.Load would find no content and throw.
                ms.Seek(0, SeekOrigin.Begin);
                var xml = XElement.Load(ms);

                // IDX forbids xsi:nil, so elements the serializer wrote as nil are dropped.
                foreach (var element in xml.DescendantsAndSelf()
                    .Where(x => (string)x.Attribute(XName.Get("nil", XsiNamespace)) == "true").ToArray())
                {
                    // The matches are copied by ToArray first because removing nodes while walking
                    // the descendants would disturb the enumeration; removing an element also
                    // removes everything inside it.
                    element.Remove();
                }

                xml.Save(stream);
            }
        }

        public object LoadData(Stream stream)
        {
            var xs = new XmlSerializer(typeof(IdxSchema2.EDMDDataSet));
            try
            {
                return xs.Deserialize(stream);
            }
            catch (InvalidOperationException err)
            {
                // The serializer usually reports the real parse problem as the inner exception, so
                // its message is shown while the original stays attached; exceptions of other
                // types pass through unchanged.
                throw new Exception("Error while loading IDX file: " + (err.InnerException ?? err).Message, err);
            }
        }

        public XmlElement SerializeIdxHistoryRecords(HistoryRecord[] records)
        {
            XNamespace ns = IdxHistoryNamespace;
            // A record with a null string field gets an empty child element, and records keep
            // their array order with their own index values.
            var history = new XElement(ns + "History",
                records.Select(record => new XElement(ns + "HistoryRecord",
                    new XAttribute("index", record.Index),
                    new XElement(ns + "TransactionState", record.TransactionState),
                    new XElement(ns + "Login", record.Login),
                    new XElement(ns + "Date", record.Date.ToString(IdxHistoryRecordDateFormat, CultureInfo.InvariantCulture)),
                    new XElement(ns + "ToolName", record.ToolName),
                    new XElement(ns + "ToolRevision", record.ToolRevision),
                    new XElement(ns + "Comments", record.Comments))));

            // The LINQ tree is copied into a new XmlDocument so that callers receive a DOM
            // XmlElement, which belongs to that document.
            var document = new XmlDocument();
            using (var reader = history.CreateReader())
            {
                document.Load(reader);
            }
            return document.DocumentElement;
        }

        public HistoryRecord[] DeserializeIdxHistoryRecords(XmlElement xml)
        {
            XNamespace ns = IdxHistoryNamespace;
            // The element is reparsed from its text so LINQ queries can be used; children outside
            // the idx namespace are ignored.
            var history = XElement.Parse(xml.OuterXml);

            // Records without a numeric index are skipped; missing elements leave their fields
            // at the default.
            return history.Elements(ns + "HistoryRecord")
                .Where(h => int.TryParse((string)h.Attribute("index"), out _))
                .Select(h =>
                {
                    var record = new HistoryRecord
                    {
                        Index = int.Parse((string)h.Attribute("index")),
                        TransactionState = (string)h.Element(ns + "TransactionState"),
                        Login = (string)h.Element(ns + "Login"),
                        ToolName = (string)h.Element(ns + "ToolName"),
                        ToolRevision = (string)h.Element(ns + "ToolRevision"),
                        Comments = (string)h.Element(ns + "Comments"),
                    };
                    var date = (string)h.Element(ns + "Date");
                    // The exact format is tried first, then a lenient invariant parse for other
                    // layouts; a date that fails both, or a missing Date element, leaves Date at
                    // its default.
                    if (date != null && (DateTime.TryParseExact(date, IdxHistoryRecordDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsed)
                        || DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed)))
                    {
                        record.Date = parsed;
                    }
                    return record;
                })
                .ToArray();
        }
    }
}
