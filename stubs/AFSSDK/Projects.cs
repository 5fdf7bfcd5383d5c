// Stand-in for the projects data of the public server SDK (Melnotro.AFSSDK.Projects, not served): the project
// records the projects service hands out, as ProjectUtilities reads them into ProjectData.
using System;
using System.Collections.Generic;

namespace Melnotro.AFSSDK.Projects
{
    public class Project
    {
        public string GUID { get; set; }
        public string HRID { get; set; }
        public string NAME { get; set; }
        public string Description { get; set; }
        public string ProjectType { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime LastModifiedAt { get; set; }
        public string CreatedByGUID { get; set; }
        public string RepositoryGUID { get; set; }
        public string RepositoryPath { get; set; }
        public int AccessType { get; set; }
    }

    public partial class ProjectsService
    {
        /// <summary>
        /// Project row of the projects service.
        /// </summary>
        public class PJS_PROJECT
        {
            public string GUID { get; set; }
            public string HRID { get; set; }
            public string NAME { get; set; }
            public string DESCRIPTION { get; set; }
            public string PROJECTTYPE { get; set; }
            public DateTime CREATEDAT { get; set; }
            public DateTime LASTMODIFIEDAT { get; set; }
            public string CREATEDBYGUID { get; set; }
            public string REPOSITORYGUID { get; set; }
        }

        /// <summary>
        /// Project row with its parameters.
        /// </summary>
        public class ProjectExt : PJS_PROJECT
        {
            public List<PJS_PARAMETER> Parameters { get; set; }
        }

        public enum ProjectAccessTypeExt
        {
            unknown
        }

        public enum ProjectOwnerType
        {
            user
        }

        /// <summary>
        /// Search of the projects service: access and owner kind, category, text filter and ordering.
        /// </summary>
        public class ProjectsSearchParams
        {
            public ProjectAccessTypeExt AccessType { get; set; }
            public string CategoryGuid { get; set; }
            public string Filter { get; set; }
            public bool OrderByAsc { get; set; }
            public string OrderByField { get; set; }
            public ProjectOwnerType OwnerType { get; set; }
        }

        public class PJS_PARAMETER
        {
            public string PARAMETERNAME { get; set; }
            public string PARAMETERVALUE { get; set; }
        }
    }
}
