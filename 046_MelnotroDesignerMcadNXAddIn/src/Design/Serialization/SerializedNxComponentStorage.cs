/*
 * Binds the generic serialized-component storage to NX. Property reads and writes go straight to
 * NX object parameters, addressed by group and name. The chunk size reported to the base class is
 * fixed at 1024.
 */
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common.Design.Serialization;
using NXOpen;
using NXOpen.Assemblies;

namespace Melnotro.Designer.Mcad.NXAddIn.Design.Serialization
{
    public class SerializedNxComponentStorage : SerializedComponentStorage<NXObject, Component, SerializedNxComponent>
    {
        /// <summary>
        /// Exposed through ChunkSize; how it is applied is up to the base class.
        /// </summary>
        private readonly int chunkSize = 1024;

        public SerializedNxComponentStorage(Component boardPart, IErrorHandlingService errorHandlingService) : base(boardPart, errorHandlingService) {; }

        protected override int ChunkSize => this.chunkSize;

        protected override string GetProperty(NXObject part, string groupName, string name)
        {
            return part.GetParameter(groupName, name, false);
        }

        protected override void SetProperty(NXObject part, string groupName, string name, string value)
        {
            part.SetParameter(groupName, name, value);
        }
    }
}
