/*
 * Serializes an object tree as XML in the IPC-2581 namespace and reads the revision of an existing
 * IPC-2581 stream. DefineVersion rewinds the stream, steps to the first element, which must be
 * IPC-2581, and then to its revision attribute, where the reader is left.
 */
using Melnotro.Ipc2581.Ipc2581Processing;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Engine
{
	public class IPC2581FileProcessor
	{
		public static void SaveAsFile(object data, string path)
		{
			// FileMode.Create overwrites any existing file at the path.
			XmlSerializer s = new XmlSerializer(data.GetType(), @"http://webstds.ipc.org/2581");
			using (Stream str = new FileStream(path, FileMode.Create, FileAccess.Write))
			{
				s.Serialize(str, data);
			}
		}

		public static Eipc2581Revision DefineVersion(Stream dataStream)
		{
			Eipc2581Revision version = Eipc2581Revision.Undefined;

			dataStream.Seek(0, SeekOrigin.Begin);
			XmlReader reader = XmlReader.Create(dataStream);

			MoveToIPC2581Element(ref reader);
			MoveToVersionAttribute(ref reader);

			string versionString = reader.Value;

			// Only the exact values "A" and "B" are mapped. Any other value, lowercase included,
			// leaves the result Undefined.
			switch (versionString)
			{
				case "A":
					version = Eipc2581Revision.A;
					break;

				case "B":
					version = Eipc2581Revision.B;
					break;
			}

			return version;
		}

		static void MoveToIPC2581Element(ref XmlReader xmlReader)
		{
			var elementFound = false;

			// Only Element nodes are checked, so declarations and comments before the root are
			// skipped. The first element met must be the root.
			while (!elementFound && xmlReader.Read())
			{
				XmlNodeType nType = xmlReader.NodeType;

				if (nType == XmlNodeType.Element)
				{
					if (xmlReader.Name != "IPC-2581")
					{
						throw new IncorrectIPC2581FormatException("IPC-2581 specification violation: root element must be <IPC-2581>.");
					}
					else { elementFound = true; }
				}
			}

			if (!elementFound)
			{
				throw new IncorrectIPC2581FormatException("IPC-2581 specification violation: root element <IPC-2581> wasn't found.");
			}
		}

		static void MoveToVersionAttribute(ref XmlReader xmlReader)
		{
			var versionAttrFound = false;

			// The name is compared ignoring case, so "Revision" also matches. With no attributes
			// the loop is skipped and the exception follows.
			for (int i = 0; i < xmlReader.AttributeCount; i++)
			{
				if (i == 0)
				{
					xmlReader.MoveToFirstAttribute();
				}
				else
				{
					xmlReader.MoveToNextAttribute();
				}

				if (xmlReader.Name.ToLower() == "revision")
				{
					versionAttrFound = true;
					break;
				}
			}

			if (!versionAttrFound)
			{
				throw new IncorrectIPC2581FormatException("Attribute <IPC-2581 revision> wasn't found.");
			}
		}
	}
}
