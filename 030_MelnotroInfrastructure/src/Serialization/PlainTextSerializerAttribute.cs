/*
 * Names the IPlainTextSerializer type that UniversalSerializer creates with
 * Activator.CreateInstance to turn instances of the marked class or struct into text and back.
 */
using System;

namespace Melnotro.Infrastructure.Serialization
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class PlainTextSerializerAttribute : Attribute
    {
        public PlainTextSerializerAttribute(Type plainTextSerializerType)
        {
            PlainTextSerializerType = plainTextSerializerType;
        }

        public Type PlainTextSerializerType { get; }
    }
}
