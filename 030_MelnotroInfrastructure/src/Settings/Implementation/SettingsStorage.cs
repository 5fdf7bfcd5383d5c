/*
 * Root object of the settings file. Sections is created on first access because the data contract
 * serializer skips constructors and field initializers.
 */
using System.Runtime.Serialization;

namespace Melnotro.Infrastructure.Settings.Implementation
{
    [DataContract(Namespace = "http://melnotro.com/ns/Infrastructure/Settings")]
    class SettingsStorage
    {
        private SectionCollection sections;

        [DataMember]
        public SectionCollection Sections => sections ?? (sections = new SectionCollection());
    }
}
