/*
 * Maps one HistoryRecord element for XmlSerializer. It carries a FileRevision child, repeated
 * ChangeRec children, and attributes for number, software, an entry-point URI and two timestamps.
 * The two timestamps are stored as DateTime fields but exposed as string attributes. On read, the
 * serializer passes the raw attribute text to a setter that parses it. On write, it emits the text
 * the getter formats. Every other property stores and returns its value unchanged.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    using System;

    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("HistoryRecord", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class HistoryRecordType {
        
        private ChangeRecType[] changeRecField;
        
        private string externalConfigurationEntryPointField;
        
        private FileRevisionType fileRevisionField;
        
        /// <summary>
        /// Backing value for lastChange; the serializer reaches it only through the string property
        /// below.
        /// </summary>
        private System.DateTime lastChangeField;
        
        private string numberField;
        
        private System.DateTime originationField;
        
        private string softwareField;

        public FileRevisionType FileRevision {
            get {
                return this.fileRevisionField;
            }
            set {
                this.fileRevisionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChangeRec")]
        public ChangeRecType[] ChangeRec {
            get {
                return this.changeRecField;
            }
            set {
                this.changeRecField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        /// <summary>
        /// Exposing a string means text that a strict schema dateTime read would reject reaches the
        /// setter instead of failing deserialization of the whole record.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string origination {
            get {
                // Written back in the schema date-time format, independent of the current culture.
                return System.Xml.XmlConvert.ToString(this.originationField, System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
            }
            set {

                DateTime date;
                bool isDateParsed = false;
                // First attempt uses the current culture's general date parsing, which also
                // accepts the ISO 8601 text that the getter writes, so a written value reads back.
                isDateParsed = DateTime.TryParse(value, out date);
                if (!isDateParsed)
                {
                    // Fallback for text with a weekday abbreviation, a month abbreviation, an
                    // unpadded day, 24-hour time and a four-digit year, with no zone.
                    // AssumeUniversal reads that text as UTC and converts the result to local
                    // time.
                    System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.CreateSpecificCulture("en-En");
                    isDateParsed = DateTime.TryParseExact(value, "ddd MMM d HH:mm:ss yyyy", provider, System.Globalization.DateTimeStyles.AssumeUniversal, out date);
                }
                // If both parses fail, the out parameter has left date at default(DateTime), so
                // the field becomes the minimum DateTime instead of keeping its earlier value.
                this.originationField = date;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string software {
            get {
                return this.softwareField;
            }
            set {
                this.softwareField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lastChange {
            get {
                return System.Xml.XmlConvert.ToString(this.lastChangeField, System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
            }
            // Uses the same two-step parse as origination, with the same fallback layout and the
            // same minimum-value result when neither parse succeeds.
            set {

                DateTime date;
                bool isDateParsed = false;
                isDateParsed = DateTime.TryParse(value, out date);
                if (!isDateParsed)
                {
                    System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.CreateSpecificCulture("en-En");
                    isDateParsed = DateTime.TryParseExact(value, "ddd MMM d HH:mm:ss yyyy", provider, System.Globalization.DateTimeStyles.AssumeUniversal, out date);
                }
                this.lastChangeField = date;
            }
        }

        /// <summary>
        /// DataType anyURI only sets the schema type on write; the string is stored and returned as
        /// given.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string externalConfigurationEntryPoint {
            get {
                return this.externalConfigurationEntryPointField;
            }
            set {
                this.externalConfigurationEntryPointField = value;
            }
        }
    }
}
