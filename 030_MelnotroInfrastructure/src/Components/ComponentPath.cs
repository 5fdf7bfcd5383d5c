using System;

namespace Melnotro.Infrastructure.Components
{
    /// <summary>
    /// Helper methods for calculating component hierarchy membership paths.
    /// </summary>
    public static class ComponentPath
    {
        /// <summary>
        /// Concatenates a base and child path
        /// to form a hierarchical path.
        /// </summary>
        /// <param name="basePath">
        /// The base component hierarchy.
        /// </param>
        /// <param name="childPath">
        /// The child component hierarchy.
        /// </param>
        /// <returns>
        /// The concatenation of component hierarchies.
        /// </returns>
        public static string Combine(string basePath, string childPath)
        {
            bool hasBasePath = !string.IsNullOrEmpty(basePath);
            bool hasChildPath = !string.IsNullOrEmpty(childPath);

            if (hasBasePath && hasChildPath)
            {
                // A base ending in a slash gets no extra separator, so "a/" and "b" give "a/b",
                // not "a//b".
                if (basePath.EndsWith("/"))
                    return (basePath + childPath).TrimEnd('/');

                // A trailing slash on the child is trimmed, so "a" and "b/" give "a/b".
                return (basePath + '/' + childPath).TrimEnd('/');
            }
            // With one side null or empty the other is returned without its trailing slashes; with
            // both empty the result is an empty string.
            if (hasBasePath)
                return basePath.TrimEnd('/');
            if (hasChildPath)
                return childPath.TrimEnd('/');
            
            return string.Empty;
        }
    }
}
