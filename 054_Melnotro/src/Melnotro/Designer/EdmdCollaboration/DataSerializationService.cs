using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Windows.Forms;
using Melnotro.Designer.EdmdCollaboration.Interfaces;
using Melnotro.Designer.Mechatronic.Contracts;
// 021 holds newer types of these names; this module uses its own.
using IDataSerializationService = Melnotro.Designer.EdmdCollaboration.Interfaces.IDataSerializationService;
using DataExportContext = Melnotro.Designer.EdmdCollaboration.Interfaces.DataExportContext;
using DataImportContext = Melnotro.Designer.EdmdCollaboration.Interfaces.DataImportContext;
using WorkflowState = Melnotro.Designer.EdmdCollaboration.Interfaces.WorkflowState;
using IChangeIndicationService = Melnotro.Designer.EdmdCollaboration.Interfaces.IChangeIndicationService;
using IUiService = Melnotro.Designer.EdmdCollaboration.Interfaces.IUiService;

namespace Melnotro.Designer.EdmdCollaboration
{
    /// <summary>
    /// Implement serialization-related tasks.
    /// </summary>

    [Export(typeof(IDataSerializationService))]
    internal class DataSerializationService : IDataSerializationService
    {
        private const string IdxHistoryNamespace = "http://www.ptc.com/edmd/1.0/idx";
        /// <summary>
        /// The invariant culture is always used with this format, so day and month names are
        /// English. The format has no time zone, so parsed dates have an unspecified Kind.
        /// </summary>
        private const string IdxHistoryRecordDateFormat = "ddd MMM dd HH:mm:ss yyyy"; // Sun Mar 17 09:46:06 2013

        private const string MelnotroNamespace = "http://www.melnotro.com/edmd/1.0/idx";

        public void SaveData(object data, Stream stream)
        {
            // Throws InvalidCastException when data is not an EDMDDataSet.
            IdxSchema2.EDMDDataSet dataSet = (IdxSchema2.EDMDDataSet)data;

            XmlSerializer xs = new XmlSerializer(typeof(IdxSchema2.EDMDDataSet));

            // These prefixes are declared once on the root element. The xsi prefix is needed for
            // xsi:nil and xsi:type. The d2 and pdm prefixes match the xsi:type values that
            // LoadData writes, so files saved here resolve them.
            XmlSerializerNamespaces nsp = new XmlSerializerNamespaces();
            nsp.Add("xsd", "http://www.w3.org/2001/XMLSchema");
            nsp.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            nsp.Add("administration", "http://www.prostep.org/ecad-mcad/edmd/2.0/administration");
            nsp.Add("annotation", "http://www.prostep.org/ecad-mcad/edmd/2.0/annotation");
            nsp.Add("computational", "http://www.prostep.org/ecad-mcad/edmd/2.0/computational");
            nsp.Add("d2", "http://www.prostep.org/ecad-mcad/edmd/2.0/geometry.d2");
            nsp.Add("external", "http://www.prostep.org/ecad-mcad/edmd/2.0/external");
            nsp.Add("foundation", "http://www.prostep.org/ecad-mcad/edmd/2.0/foundation");
            nsp.Add("grouping", "http://www.prostep.org/ecad-mcad/edmd/2.0/grouping");
            nsp.Add("material", "http://www.prostep.org/ecad-mcad/edmd/2.0/material");
            nsp.Add("pdm", "http://www.prostep.org/ecad-mcad/edmd/2.0/pdm");
            nsp.Add("property", "http://www.prostep.org/ecad-mcad/edmd/2.0/property");
            nsp.Add("idx", IdxHistoryNamespace);

            using (MemoryStream ms = new MemoryStream())
            {
                // Create a dummy memory stream due to the problem with nil-attribute (expl. below). Dummy fill not done directly inside outer stream
                // just to make code clear and provides convenient Load from Stream method.
                xs.Serialize(ms, data, nsp);

                // Rewind to the start of the stream, because XElement.Load reads from the current
                // position and the serializer leaves it at the end.
                ms.Seek(0, SeekOrigin.Begin);
                XElement xe_xml = XElement.Load(ms);

                // The array snapshot is needed because removing elements while enumerating the
                // live DescendantsAndSelf query would break the enumeration. Every element
                // carrying xsi:nil="true" is dropped whole, at any depth, including the root if it
                // is marked nil.
                foreach (XElement element in xe_xml.DescendantsAndSelf().
                                    Where(x => x.Attribute(XName.Get("nil", "http://www.w3.org/2001/XMLSchema-instance")) != null &&
                                               x.Attribute(XName.Get("nil", "http://www.w3.org/2001/XMLSchema-instance")).Value == "true").ToArray())
                {
                    // ---------------------------------------------------------
                    // fixes two problems:

                    // 1) problem: nil-attributes anywhere in the xml, makes the import into NX crash.
                    // [exportet with melnotro 16.0]
                    // twice: nil-attr at "<com:EDMDCommonParameterValue>". and once <file:anyContent xsi:nil="true" />  (but "nil" is supposed to be forbidden)
                    // (xml ist also schemakonform!)
                    // checking with an other edmd export (creo) genarated on a different pc doesn't have this problem. on this pc creo exportet without nil-attributes correctly
                    //  (differ in [EDMDDocument] between: 2 nil-attributes aren't exported, ___creoexport id="uniqueID7" missed)
                    // differ in anycontent: evry "anyContent" is exported with
                    // <printedGeom:selection param1="" param2="" param3="" xsi:nil="true" />   (but "nil" is supposed to be forbidden)
                    // entity ID attribute is missed as well... creo export <file:anyContent xsi:nil="true" /> 

                    // 2) problem: 
                    // xml-schema does not allow multiple root node definitions per file. you need to manage better for example by a surrounding head-node, but thats not the solution for
                    // this nx crash problem.
                    // but the attribute "anyContent" under <pdm:EDMDEntityHeaderInformation> defines a <xs:any processContents="skip"/>
                    // xs:any is defined to specify the child-element ... and not also to be a new root element definition.
                    // this may also explain the error. concrete schema that is not applicable to different multi-cad converts 
                    // attribute name="anyContent" type="tns:EDMDPrintedGeom2" or external ...
                    // maybe non convertible because of missing ID attribute which is mandatory as described in OpenDataIntegrationInterface_20140421_outbox.pdf that nil shall not be applied.
                    element.Remove();
                    /* [ ... ]
                        OpenDataIntegrationInterface_201403_v1.5.pdf
                        Chapter 7.0.2 Use of XML Schema
                    
                        Table 4 Summary of the indication of usage for the XSD constructs
                        Item                       Indication of usage
                        xsi:nil="true"             The specification of xsi:nil is prohibited.
                        [...]
                        <xs:any>                   Any element content can be added as <file> element using the
                                                    <xs:any> construct defined in the XSD.
                     
                        [ ... ]
                        ExportIDX2.0_20131002
                    
                        6.1.4 Anywhere content
                        The conversion to IDX 2.0 is configurable (see also Section 6.1.1.6) whether this information
                        is discarded during conversion.
                    
                        [ ... ]
                        anyContent
                        Schema dependent, not mandatory
                        Used for anywhere content!



                        [ ... ]

                        OpenDataIntegrationInterface_20140421_outbox.pdf
                        6.3.17. Reference to an External File as content of an mechanical object

                        [ ... ]

                        Normally additional information is described in additional composite documents containing additional IDX structures.
                     */
                }

                // Only the cleaned tree reaches the caller's stream. The raw serializer output is
                // never written to it.
                xe_xml.Save(stream);
            }            
        }

        public object LoadData(Stream stream)
        {
            using (MemoryStream dstStream = new MemoryStream())
            {
                XElement xe_xml;
                try
                {
                    xe_xml = XElement.Load(stream);
                }
                catch (Exception err)
                {
                    // Parse errors are wrapped with context, and the original exception is kept as
                    // the inner exception.
                    throw new Exception("Error while loading IDX file: " + err.Message, err);
                }

                XNamespace nsp_foundation = "http://www.prostep.org/ecad-mcad/edmd/2.0/foundation";
                XNamespace nsp_xsi = @"http://www.w3.org/2001/XMLSchema-instance";
                XNamespace nsp_geom2d = "http://www.prostep.org/ecad-mcad/edmd/2.0/geometry.d2";
                XNamespace nsp_prop = "http://www.prostep.org/ecad-mcad/edmd/2.0/property";

                XElement body = xe_xml.Element(nsp_foundation + "Body");

                // Body must be a direct child of the root element. Other layouts are rejected
                // before any rewriting happens.
                if (body == null)
                {
                    throw new Exception(@"Unable to find document body element. Incorrect data or unsupported IDX version. Only IDX 2.0 is supported.");
                }

                // inject needed namespaces

                foreach (XElement child in body.Elements(nsp_foundation + "CurveSet2d").
                                                                  Where(x => x.Attribute(nsp_xsi + "type") != null &&
                                                                             x.Attribute(nsp_xsi + "type").Value == "foundation:EDMDCurveSet2d"))
                {
                    // The new xsi:type value is a QName, so the d2 prefix is resolved against
                    // namespace declarations already in scope in the loaded document. Nothing here
                    // adds that declaration. Only CurveSet2d elements that are direct children of
                    // Body are rewritten.
                    child.Attribute(nsp_xsi + @"type").Value = @"d2:EDMDCurveSet2d";
                }

                foreach (XElement child in body.Elements(nsp_foundation + "Stratum").
                                                                  Where(x => x.Attribute(nsp_xsi + "type") != null &&
                                                                             x.Attribute(nsp_xsi + "type").Value == "foundation:EDMDStratum"))
                {
                    // Same rule as above, for the pdm prefix. Stratum elements nested deeper than
                    // Body are left unchanged.
                    child.Attribute(nsp_xsi + @"type").Value = @"pdm:EDMDStratum";
                }

                // replace any boolean's encoded as "True" or "False"
                foreach (var elemValue in xe_xml.Descendants(nsp_prop + "Value"))
                {
                    var strValue = elemValue.Value;
                    // XML Schema booleans are lower case, which is why the capitalised form is
                    // rewritten. For example, "True" becomes "true". Only exact "True" and "False"
                    // are replaced; "TRUE" or " True" pass through unchanged. Every property Value
                    // element is checked, whatever its declared type.
                    if (strValue == "True")
                        elemValue.Value = "true";
                    else if (strValue == "False")
                        elemValue.Value = "false";
                }

                // The patched tree is written back to memory because XmlSerializer reads from a
                // stream or reader. The rewind is needed so it starts at the root.
                xe_xml.Save(dstStream);
                dstStream.Seek(0, SeekOrigin.Begin);

                XmlSerializer xs = new XmlSerializer(typeof(IdxSchema2.EDMDDataSet));

                return xs.Deserialize(dstStream);
            }
        }


        public XmlElement SerializeIdxHistoryRecords(HistoryRecord[] records)
        {
            return SerializeIdxHistoryRecordsImpl(records).ToXmlElement();
        }


        private XElement SerializeIdxHistoryRecordsImpl(HistoryRecord[] records)
        {
            // The records are wrapped in a single idx:History element, in array order. An empty
            // array gives an empty History element.
            XElement xe = new XElement((XNamespace) IdxHistoryNamespace + "History");
            foreach (HistoryRecord hr in records)
            {
                XElement xeHr = SerializeHistoryRecord(hr);
                xe.Add(xeHr);
            }
            return xe;
        }


        private XElement SerializeHistoryRecord(HistoryRecord record)
        {
            XNamespace ns = IdxHistoryNamespace;
            return new XElement(ns + "HistoryRecord",
                new XAttribute("index", record.Index),
                new XElement(ns + "TransactionState", record.TransactionState),
                new XElement(ns + "Login", record.Login),
                new XElement(ns + "Date", record.Date.ToString(IdxHistoryRecordDateFormat, CultureInfo.InvariantCulture)),
                new XElement(ns + "ToolName", record.ToolName),
                new XElement(ns + "ToolRevision", record.ToolRevision),
                new XElement(ns + "Comments", record.Comments)
                );
        }


        private HistoryRecord DeserializeIdxHistoryRecord(XElement historyRecordElement)
        {
            XNamespace ns = IdxHistoryNamespace;
            XAttribute xai = historyRecordElement.Attribute("index");
            // A record without a usable integer index yields null, and
            // DeserializeIdxHistoryRecordsImpl drops it. A missing child element simply leaves
            // that property at its default.
            if (xai == null)
            {
                return null;
            }
            int index;
            if (!Int32.TryParse(xai.Value, out index))
            {
                return null;
            }
            HistoryRecord historyRecord = new HistoryRecord();
            historyRecord.Index = index;

            XElement xe = historyRecordElement.Element(ns + "TransactionState");
            if (xe != null)
            {
                historyRecord.TransactionState = xe.Value;
            }

            xe = historyRecordElement.Element(ns + "Login");
            if (xe != null)
            {
                historyRecord.Login = xe.Value;
            }

            xe = historyRecordElement.Element(ns + "Date");
            if (xe != null)
            {
                DateTime dt;
                // The exact format is tried first. Otherwise DateTime.Parse falls back to the
                // current culture. If both fail, Date keeps its default value, a message box is
                // shown, and the record is still returned.
                if (DateTime.TryParseExact(xe.Value, IdxHistoryRecordDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                {
                    historyRecord.Date = dt;
                }
                else
                {
                    try
                    {
                        historyRecord.Date = DateTime.Parse(xe.Value);
                    }
                    catch
                    {
                        MessageBox.Show("Cannot translate date " + xe.Value + "!");
                    }
                }
            }

            xe = historyRecordElement.Element(ns + "ToolName");
            if (xe != null)
            {
                historyRecord.ToolName = xe.Value;
            }

            xe = historyRecordElement.Element(ns + "ToolRevision");
            if (xe != null)
            {
                historyRecord.ToolRevision = xe.Value;
            }

            xe = historyRecordElement.Element(ns + "Comments");
            if (xe != null)
            {
                historyRecord.Comments = xe.Value;
            }

            return historyRecord;
        }


        private HistoryRecord[] DeserializeIdxHistoryRecordsImpl(XElement xe)
        {
            XNamespace ns = IdxHistoryNamespace;

            // Only direct HistoryRecord children in the idx namespace are read. Document order is
            // kept.
            var history = xe.Elements(ns + "HistoryRecord");
            List<HistoryRecord> records = new List<HistoryRecord>();
            foreach (var h in history)
            {
                HistoryRecord record = DeserializeIdxHistoryRecord(h);
                if (record != null)
                {
                    records.Add(record);
                }
            }

            return records.ToArray();
        }


        public HistoryRecord[] DeserializeIdxHistoryRecords(XmlElement xml)
        {
            XElement xe = xml.ToXElement();
            return DeserializeIdxHistoryRecordsImpl(xe);
        }


        /// <summary>
        /// A null input gives a null output rather than an empty Changes element.
        /// </summary>
        public XmlElement SerializeDataChanges(DataChanges changes)
        {
            // Returns XML element <Changes>
            if (changes == null)
            {
                return null;
            }
            XNamespace ns = MelnotroNamespace;
            XElement xe = new XElement(ns + "Changes");
            foreach (DataChangeItem change in changes.Items)
            {
                XElement xeChangeItem = new XElement(ns + "Change",
                                    new XAttribute("ChangeType", Melnotro.Designer.Mechatronic.StringUtilities.DeclaredName(change.ChangeType)),
                                    new XAttribute("State", change.State),
                                    new XAttribute("ObjectId", change.ObjectId ?? ""),
                                    new XAttribute("ObjectDesignator", change.ObjectDesignator ?? ""),
                                    new XAttribute("PropositionComment", change.PropositionComment ?? ""),
                                    new XAttribute("ResponseComment", change.ResponseComment ?? ""));
                BoardObjectPlacementData op = change.OldPlacement;
                if (op != null)
                {
                    // DeserializeDataChanges reads this value back with BoardPoint.Parse, so this
                    // text form and that parser must stay compatible.
                    xeChangeItem.Add(new XAttribute("OldLocation", op.Location.ToString()));
                    xeChangeItem.Add(new XAttribute("OldPlacement", Melnotro.Designer.Mechatronic.StringUtilities.DeclaredName(op.Placement)));
                    // The invariant culture keeps a '.' decimal separator, matching the invariant
                    // Double.Parse on load. For example, 90.5 is written as "90.5".
                    xeChangeItem.Add(new XAttribute("OldRotation", op.Rotation.ToString(CultureInfo.InvariantCulture)));
                }
                // Each Change carries its own nested idx:History element, which is read back with
                // the same history parser.
                XElement xheHistory = SerializeIdxHistoryRecordsImpl(change.History);
                xeChangeItem.Add(xheHistory);
                xe.Add(xeChangeItem);
            }
            return xe.ToXmlElement();
        }


        public DataChanges DeserializeDataChanges(XmlElement xml)
        {
            XElement xe = xml.ToXElement();
            XNamespace ns = MelnotroNamespace;
            DataChanges dataChanges = new DataChanges();
            // Only direct Change children in the Melnotro namespace are read. The name of the
            // wrapping element itself is not checked.
            var changes = xe.Elements(ns + "Change");
            List<DataChangeItem> changeItems = new List<DataChangeItem>();
            foreach (var change in changes)
            {
                DataChangeItem changeItem = new DataChangeItem();
                XAttribute xa = change.Attribute("ObjectId");
                if (xa != null)
                {
                    changeItem.ObjectId = xa.Value;
                }
                xa = change.Attribute("ObjectDesignator");
                if (xa != null)
                {
                    changeItem.ObjectDesignator = xa.Value;
                }
                xa = change.Attribute("ResponseComment");
                if (xa != null)
                {
                    changeItem.ResponseComment = xa.Value;
                }
                xa = change.Attribute("PropositionComment");
                if (xa != null)
                {
                    changeItem.PropositionComment = xa.Value;
                }
                xa = change.Attribute("State");
                DataChangeState dataChangeState;
                // A missing or unparsable value leaves the item's default State. Enum.TryParse is
                // case-sensitive here and also accepts numeric strings.
                if (xa != null && Enum.TryParse<DataChangeState>(xa.Value, out dataChangeState))
                {
                    changeItem.State = dataChangeState;
                }
                xa = change.Attribute("ChangeType");
                DataChangeType dataChangeType;
                // Same rule as for State: an unknown or absent ChangeType keeps the default.
                if (xa != null && Enum.TryParse<DataChangeType>(xa.Value, out dataChangeType))
                {
                    changeItem.ChangeType = dataChangeType;
                }
                XAttribute xaLocation = change.Attribute("OldLocation");
                XAttribute xaRotation = change.Attribute("OldRotation");
                XAttribute xaPlacement = change.Attribute("OldPlacement");
                // All three attributes must be present. A placement is only restored as a whole:
                // OldPlacement is assigned last, so any parse failure leaves it unset instead of
                // partly filled.
                if (xaLocation != null && xaRotation != null && xaPlacement != null)
                {
                    BoardObjectPlacementData op = new BoardObjectPlacementData();
                    try
                    {
                        op.Location = BoardPoint.Parse(xaLocation.Value);
                        op.Rotation = Double.Parse(xaRotation.Value, CultureInfo.InvariantCulture);
                        op.Placement = (BoardComponentPlacement) Enum.Parse(typeof(BoardComponentPlacement), xaPlacement.Value);
                        changeItem.OldPlacement = op;
                    }
                    catch (Exception)
                    {
                        // bad format, skip
                    }
                }
                // A missing History element is replaced by an empty one, so History becomes an
                // empty array rather than null.
                XElement xeHistory = change.Element((XNamespace)IdxHistoryNamespace + "History") ?? new XElement((XNamespace)IdxHistoryNamespace + "History");
                changeItem.History = DeserializeIdxHistoryRecordsImpl(xeHistory);
                changeItems.Add(changeItem);
            }
            // Items is always an array, and it is empty when there are no Change elements.
            dataChanges.Items = changeItems.ToArray();
            return dataChanges;
        }
    }
}
