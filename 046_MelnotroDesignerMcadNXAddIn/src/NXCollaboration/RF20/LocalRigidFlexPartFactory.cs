using Melnotro.Designer.Mechatronic.Contracts;
using NXOpen;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration.RF20
{
    /// <summary>
    /// LocalRigidFlexPartFactory class is an extension of the functionality available for a RigidFlex Part Factory. It allows
    /// for Rigid Flex Parts to be generated but the Assembly needs to created by some extra steps.
    /// <see cref="https://docs.sw.siemens.com/en-US/doc/227779314/PL20320109509042612.xid1941836/44386f29-b053-4b0c-8d9f-83f4e8950c2a"/>
    /// </summary>
    public class LocalRigidFlexPartFactory : RigidFlexPartFactory
    {
        private readonly ProjectData project;
        private readonly LocalPartFactory partFactory;

        /// <summary>
        /// Constructs the LocalRigidFlexPartFactory for subsequent requests
        /// </summary>
        /// <param name="project">Melnotro ProjectData object</param>
        /// <param name="partFactory">LocalPartFactory reference</param>
        public LocalRigidFlexPartFactory(ProjectData project, LocalPartFactory partFactory)
        {
            this.project = project;
            this.partFactory = partFactory;
        }

        /// <summary>
        /// This function will create a sheetmetal flex part by the passed in name.
        /// </summary>
        /// <param name="name">core of the file name being created</param>
        /// <returns>Reference to an NX Part</returns>
        public override NXOpen.Part CreateFlexPart(string name)
        {
            // Every part is written as "name.prt" directly in the project's local folder, so two
            // calls with the same name resolve to the same path.
            var prtName = name + ".prt";
            var fullPath = System.IO.Path.Combine(project.LocalFolder, prtName);
            // Flex parts are built as sheet metal so they can later be bent along bend lines.
            return partFactory.CreateSheetMetal(fullPath);
        }

        /// <summary>
        /// This function will create a assembly by the passed in name.
        /// </summary>
        /// <param name="name">core of the file name being created</param>
        /// <returns>Reference to the NX Part</returns>
        public override NXOpen.Part CreateRigidAssembly(string name)
        {
            var prtName = name + ".prt";
            var fullPath = System.IO.Path.Combine(project.LocalFolder, prtName);
            // The rigid assembly file is created empty here; its components are added by later
            // steps.
            return partFactory.CreateAssembly(fullPath);
        }

        /// <summary>
        /// This function will create a model by the passed in name.
        /// </summary>
        /// <param name="name">core of the file name being created</param>
        /// <returns>Reference to the NX Part</returns>
        public override NXOpen.Part CreateRigidPart(string name)
        {
            var prtName = name + ".prt";
            var fullPath = System.IO.Path.Combine(project.LocalFolder, prtName);
            // Rigid parts use the plain model template rather than sheet metal.
            return partFactory.CreateModel(fullPath);
        }
    }
}
