/*
 * Project service for the host application that turns host documents into PlatformProjectData and
 * exposes the current project and document name.
 */
namespace Melnotro.Designer.Mechatronic.Platform
{
    using Contracts;
    using DXP;
    using EDP;

    public interface IPlatformProjectService : IProjectService, IApplicationSpecific
    {
        PlatformProjectData CreateProjectDataFromDxpDocument(IDXPDocument doc);

        IProject CurrentADProject { get; }

        string DocumentName { get; }
    }
}
