/*
 * Builds a fixed IPC-2581 logistic header holding one role, one enterprise and one person, where
 * the person points to the other two by their Id strings.
 */
using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    public static class LogisticHeaderExtensions
    {
        /// <summary>
        /// This function creates a LogisticHeader object and populates all of its required fields.
        /// </summary>
        ///
        public static LogisticHeaderType Create()
        {
            // Each call returns a new object, so a caller can change it without affecting other
            // headers.
            return new LogisticHeaderType
            {
                Roles = new []
                {
                    new RoleType()
                    {
                        // The person's RoleRef must equal this Id, or it refers to no role.
                        Id = "Owner",
                        RoleFunction = RoleFunctionType.Engineer
                    }
                },

                Enterprises = new []
                {
                    new EnterpriseType()
                    {
                        // Renaming this Id requires the same change to the person's EnterpriseRef.
                        Id = "Enterprise",
                        Code = "UNKNOWN"
                    }
                },

                Persons = new[]
                {
                    new PersonType()
                    {
                        Name = "Unknown",
                        EnterpriseRef = "Enterprise",
                        RoleRef = "Owner"
                    }
                }
            };
        }
    }
}
