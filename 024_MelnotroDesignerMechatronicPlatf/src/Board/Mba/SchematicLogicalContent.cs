/*
 * Loads a schematic's logical description from the zip archive at the given path. It finds the
 * logical.json entry and deserializes its JSON into this data-contract type, which holds a unique
 * id and a list of modules, each with its source project and board file. A missing entry, an
 * unreadable archive or a parse failure all end in a null result, and failures are logged.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace Melnotro.Designer.Mechatronic.Platform.Board.Mba
{
    [DataContract]
    public class SchematicLogicalContent
    {
        private const string LogicalJsonFileName = "logical.json";

        public static SchematicLogicalContent GetSchematicLogicalContent(string schematicFilePath, IErrorHandlingService errorHandlingService)
        {
            SchematicLogicalContent logicalContent = null;
            try
            {
                using (ZipFile zip1 = ZipFile.Read(schematicFilePath))
                {
                    foreach (ZipEntry e in zip1)
                    {
                        // The entry name must match exactly, so a logical.json stored inside a
                        // folder of the archive is skipped.
                        if (e.FileName != LogicalJsonFileName)
                            continue;

                        using (var fileStream = e.OpenReader())
                        {
                            using (StreamReader reader = new StreamReader(fileStream))
                            {
                                var fileContent = reader.ReadToEnd();
                                // Scanning continues after a match, so if several entries match,
                                // the last one parsed is returned.
                                logicalContent = StringUtilities.DeserializeJson<SchematicLogicalContent>(fileContent);
                            }
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // The exception is swallowed after logging, and the method returns whatever was
                // parsed before the failure, usually null.
                errorHandlingService.Logger.Error("Failed to read archive " + schematicFilePath + ". Exception " + e.GetType().Name + " was thrown with message " + e.Message);
            }

            return logicalContent;
        }


        [DataMember]
        public string UniqueId { get; set; }

        [DataMember]
        public List<SchematicLogicalModule> Modules { get; set; }

        [DataContract]
        public class SchematicLogicalModule
        {
            [DataMember]
            public string Id { get; set; }

            [DataMember]
            public string Title { get; set; }

            [DataMember]
            public string Designator { get; set; }

            [DataMember]
            public SchematicLogicalModuleSource Source { get; set; }
        }

        [DataContract]
        public class SchematicLogicalModuleSource
        {
            [DataMember]
            public string SourceProject { get; set; }

            [DataMember]
            public string BoardFileName { get; set; }

            [DataMember]
            public string ProjectName { get; set; }
        }
    }
}
