/*
 * Declares an abstract factory with one method for each kind of NX Part: rigid assembly, rigid
 * part and flex part. The subclass sends each of them to TeamCenterPartsExtension.CreatePart with
 * the same stored arguments.
 */
using NXOpen;
using NXOpen.UF;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration.RF20
{
    public abstract class RigidFlexPartFactory
    {
        public abstract Part CreateRigidAssembly(string name);
        public abstract Part CreateRigidPart(string name);

        public abstract Part CreateFlexPart(string name);
    }

    public class TeamcenterRigidFlexPartFactory : RigidFlexPartFactory
    {
        /// <summary>
        /// Only its LocalFolder is read, and it is passed as the first argument of every CreatePart
        /// call.
        /// </summary>
        private readonly Mechatronic.Contracts.ProjectData project;
        private readonly Mapping.ModelAttributesMapping mapping;

        public TeamcenterRigidFlexPartFactory(Mechatronic.Contracts.ProjectData project, Mapping.ModelAttributesMapping mapping)
        {
            this.project = project;
            this.mapping = mapping;
        }

        public override Part CreateFlexPart(string name)
        {
            // The three overrides differ only in the ModelType value they pass, which selects the
            // kind of part requested.
            return Tools.TeamCenterPartsExtension.CreatePart(project.LocalFolder, name, Mapping.ModelType.FlexPart, mapping);
        }

        public override Part CreateRigidAssembly(string name)
        {
            return Tools.TeamCenterPartsExtension.CreatePart(project.LocalFolder, name, Mapping.ModelType.RigidAssembly, mapping);
        }

        public override Part CreateRigidPart(string name)
        {
            return Tools.TeamCenterPartsExtension.CreatePart(project.LocalFolder, name, Mapping.ModelType.RigidPart, mapping);
        }
    }
}
