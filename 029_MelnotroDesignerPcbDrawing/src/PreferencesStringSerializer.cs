/*
 * Converts preference objects to and from XML strings with DataContractSerializer, going through a
 * versioned data-contract form. Only version 1 and only FillStyle are handled. Serializing maps a
 * FillStyle to FillStyleData. Deserializing maps the requested type to its data type, reads it and
 * converts it back. Any other version or type throws a plain Exception.
 */
using System.IO;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using System.Text;
using System;

namespace Melnotro.Designer.PcbDrawing
{
    public static class PreferencesStringSerializer
    {
        public static string SerializeObject(object serializable, int version)
        {
            using (var stream = new MemoryStream())
            {
                object convertedObject = null;

                if (version == 1)
                {
                    convertedObject = SerializeObjectV1(serializable);
                }
                else
                    throw new System.Exception();

                // The serializer is built for the runtime type of the converted object. That type
                // must match what GetDataObjectTypeFromObject returns, or the string cannot be
                // read back.
                var serializer = new DataContractSerializer(convertedObject.GetType());
                serializer.WriteObject(stream, convertedObject);

                string res;
                // The XML is written into the memory stream, so the stream is rewound before it is
                // read back as text.
                using (StreamReader sr = new StreamReader(stream))
                {
                    stream.Position = 0;
                    res = sr.ReadToEnd();
                }

                stream.Close();

                return res;
            }
        }

        private static object SerializeObjectV1(object serializable)
        {
            if (serializable is FillStyle fillstyle)
            {
                return FillStyleData.FromObject(fillstyle, 0);
            }
            throw new System.Exception();
        }

        public static object DeSerializeObject(string userSettingXml, Type type, int version)
        {
            object dataObject;
            var serializer = new DataContractSerializer(GetDataObjectTypeFromObject(type));

            // The string is encoded as UTF-8 to feed the serializer, and the stream is opened
            // read-only.
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(userSettingXml), false))
            {
                ms.Position = 0;
                dataObject = serializer.ReadObject(ms);
            }

            // The version is applied only after reading, when the data object is converted back.
            return DataObjectToObject(dataObject, version);
        }

        private static object DataObjectToObject(object dataObject, int version)
        {
            if (version == 1)
                return DataObjectToObjectV1(dataObject);
            throw new System.Exception();
        }

        private static object DataObjectToObjectV1(object dataObject)
        {
            if (dataObject is FillStyleData fillstyleData)
            {
                return fillstyleData.ToObject();
            }
            throw new System.Exception();
        }

        // Must be kept in sync with SerializeObject
        private static Type GetDataObjectTypeFromObject(Type type)
        {
            if (type == typeof(FillStyle))
                return typeof(FillStyleData);
            throw new System.Exception();
        }
    }
}
