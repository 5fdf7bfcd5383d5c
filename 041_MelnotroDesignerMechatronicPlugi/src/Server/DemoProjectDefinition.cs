// A demo project as DemoProjects.json (downloaded beside the demo files) describes it: name, description, preview
// image file and its versions, each a design XML and a zip of project files pushed with a comment. No file declared
// it; written from ProjectServiceAbstact, which reads the json, fills ProjectId and PreviewBytes and pushes the
// versions one at a time.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Melnotro.Designer.Mechatronic.Plugin.Server.Server
{
    public class DemoProjectDefinition
    {
        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>Version of the demo set; a change makes the demo files download again.</summary>
        public string DemoVersion { get; set; }

        /// <summary>File name of the preview image beside the definition, or empty.</summary>
        public string Preview { get; set; }

        public List<DemoProjectVersion> Versions { get; set; } = new List<DemoProjectVersion>();

        /// <summary>Id of the server project made from (or matched to) this definition; set at run time.</summary>
        [JsonIgnore]
        public string ProjectId { get; set; }

        [JsonIgnore]
        public byte[] PreviewBytes { get; set; }
    }

    public class DemoProjectVersion
    {
        public string DesignXML { get; set; }

        public string ProjectZip { get; set; }

        public string Comment { get; set; }
    }
}
