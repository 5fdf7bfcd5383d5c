using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// One line of the load's version-compatibility dialog: a difference between the format of a
    /// document's file and this version's, as the serializer's version marks show it.
    /// </summary>
    public class DocumentFormatFeature
    {
        public string VersionString { get; set; }

        /// <summary>Shown for a file of a newer format.</summary>
        public string ForwardCaption { get; set; }

        /// <summary>Shown for a file of an older format.</summary>
        public string BackwardCaption { get; set; }

        private static string VersionLabel(int formatVersion) => AppVersion.ToString(new Version(formatVersion, 0));

        /// <summary>
        /// A file newer than this version's format: its format version, whose additions this version
        /// does not read.
        /// </summary>
        public static IEnumerable<DocumentFormatFeature> GetForward(int fileFormatVersion)
        {
            if (fileFormatVersion <= DrawingDocumentData.CurrentFormatVersion)
            {
                return Enumerable.Empty<DocumentFormatFeature>();
            }

            return new[]
            {
                new DocumentFormatFeature
                {
                    VersionString = VersionLabel(fileFormatVersion),
                    ForwardCaption = $"document format {fileFormatVersion} is newer than this version's ({DrawingDocumentData.CurrentFormatVersion}); what it adds is not read",
                },
            };
        }

        /// <summary>
        /// A file older than this version's format: each stored value marked obsolete at a later format
        /// version (ObsoleteV), which the file holds in its older form, by that version.
        /// </summary>
        public static IEnumerable<DocumentFormatFeature> GetBackward(int fileFormatVersion)
        {
            if (fileFormatVersion <= 0 || fileFormatVersion >= DrawingDocumentData.CurrentFormatVersion)
            {
                return Enumerable.Empty<DocumentFormatFeature>();
            }

            Type[] types;
            try
            {
                types = typeof(ObsoleteVAttribute).Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                // Types whose bases cannot load here (UI types) carry no version marks.
                types = ex.Types.Where(type => type != null).ToArray();
            }

            const BindingFlags members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            return types.Where(type => type.Namespace == typeof(ObsoleteVAttribute).Namespace)
                .SelectMany(type => type.GetProperties(members).Cast<MemberInfo>().Concat(type.GetFields(members))
                    .Select(member => new { Type = type, Member = member, Obsolete = member.GetCustomAttribute<ObsoleteVAttribute>() }))
                .Where(x => x.Obsolete != null && x.Obsolete.Version > fileFormatVersion)
                .OrderBy(x => x.Obsolete.Version).ThenBy(x => x.Type.Name).ThenBy(x => x.Member.Name)
                .Select(x => new DocumentFormatFeature
                {
                    VersionString = VersionLabel(x.Obsolete.Version),
                    BackwardCaption = $"{x.Type.GetCustomAttribute<DataContractAttribute>()?.Name ?? x.Type.Name} {x.Member.Name}: stored in its form from before {VersionLabel(x.Obsolete.Version)}",
                })
                .ToList();
        }
    }
}
