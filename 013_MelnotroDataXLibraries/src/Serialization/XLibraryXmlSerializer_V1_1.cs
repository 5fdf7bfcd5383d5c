using System;

namespace Melnotro.Data.XLibraries.Serialization
{
    /// <summary>
    /// Format 1.1: the 1.2 document (ExtensibleLibrary root in the 1.2 namespace, Dependencies,
    /// Schema and Data sections) written with SerializerVersion 1.1, whose values are single typed
    /// values (Type, Dimension and SerMethod attributes over the text, no Item collections) as
    /// <see cref="XLibValueSerializer_V1_1" /> reads them. The 1.2 reader refuses such files by
    /// their version, so this one reads them; like 1.2 it never writes.
    /// </summary>
    internal class XLibraryXmlSerializer_V1_1 : XLibraryXmlSerializer_V1_2
    {
        public override Version Version { get; } = new Version("1.1.0.0");

        public override Version MinReaderVersion { get; } = new Version("1.1.0.0");

        public override IXLibValueSerializer ValueSerializer { get; } = new XLibValueSerializer_V1_1();
    }
}
