/*
 * Resolves data-contract types during serialization and falls back to placeholder types where the
 * known-type resolver fails. When writing, an unresolved DrawingDocumentItemData is named
 * UnknownItemData and an unresolved GeometryOperationData is named GeometryOperationUnknownData.
 * When reading, any name the known resolver cannot map under those declared types becomes the
 * matching placeholder type.
 */
using System;
using System.Runtime.Serialization;
using System.Xml;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    public class DataTypeResolver : DataContractResolver
    {
        public override bool TryResolveType(Type dataContractType, Type declaredType, DataContractResolver knownTypeResolver, out XmlDictionaryString typeName, out XmlDictionaryString typeNamespace)
        {
            // The known resolver is asked first and its answer wins. The placeholder name is
            // written in the placeholder's CLR namespace. Other declared types keep the known
            // resolver's failure.
            bool result = knownTypeResolver.TryResolveType(dataContractType, declaredType, null, out typeName, out typeNamespace);

            if (!result)
            {
                if (declaredType == typeof(DrawingDocumentItemData))
                {
                    XmlDictionary dictionary = new XmlDictionary();
                    typeName = dictionary.Add("UnknownItemData");
                    typeNamespace = dictionary.Add(typeof(UnknownItemData).Namespace);

                    result = true;
                }

            }
            if (!result)
            {
                if (declaredType == typeof(GeometryOperationData))
                {
                    XmlDictionary dictionary = new XmlDictionary();
                    typeName = dictionary.Add("GeometryOperationUnknownData");
                    typeNamespace = dictionary.Add(typeof(GeometryOperationUnknownData).Namespace);

                    result = true;
                }
            }

            return result;
        }

        public override Type ResolveName(string typeName, string typeNamespace, Type declaredType, DataContractResolver knownTypeResolver)
        {
            // An unknown name under DrawingDocumentItemData becomes UnknownItemData, and one under
            // GeometryOperationData becomes GeometryOperationUnknownData. For any other declared
            // type the method returns null.
            Type type = knownTypeResolver.ResolveName(typeName, typeNamespace, declaredType, null);

            if (type == null)
            {
                if (declaredType == typeof(DrawingDocumentItemData))
                {
                    type = typeof(UnknownItemData);
                }
            }
            if (type == null)
            {
                if (declaredType == typeof(GeometryOperationData))
                {
                    type = typeof(GeometryOperationUnknownData);
                }
            }

            return type;
        }
    }
}
