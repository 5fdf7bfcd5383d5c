/*
 * Serializable collection of section DTOs keyed by their Id, written as repeated Section elements
 * in the settings namespace.
 */
using Melnotro.Infrastructure.Collections;
using System.Runtime.Serialization;

namespace Melnotro.Infrastructure.Settings.Implementation
{
    [CollectionDataContract(Namespace = "http://melnotro.com/ns/Infrastructure/Settings", ItemName = "Section")]
    class SectionCollection : ObservableHashedCollection<SettingsSectionId, SettingsSectionDto>
    {
        public SectionCollection() : base(s => s.Id)
        {
            
        }
    }
}
