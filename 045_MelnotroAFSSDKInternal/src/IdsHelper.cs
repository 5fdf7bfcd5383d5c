/*
 * Registers a user with IDS without sending an email and reports what IDS did as a
 * UserRegisterationResult. Missing first and last names are filled in from the local part of the
 * e-mail-style user name. A supplied password activates the account at once with a hashed
 * password; otherwise an activation token, if given, is passed as a user parameter.
 * FirstCharToUpper is the string extension used to capitalise the guessed names.
 */
using Melnotro.AFSSDK.Clients;
using Melnotro.AFSSDK.Data.IDS;
using Melnotro.AFSSDK.Internal.IDSService;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Melnotro.AFSSDK.Internal
{


    public static class IdsHelper
    {

        public static async Task<UserRegisterationResult> TryRegisterNewCloudUserSilentlyAsync(string idsServiceUrl, string userName, string firstName, string lastName, string password, string activationToken, string spaceGuid)
        {

            // userName must contain '@'; without it IndexOf returns -1 and Substring throws
            // ArgumentOutOfRangeException. The local part is split on '.', and only if that yields
            // one piece, on '_', then on '-'. For example, john.smith@x gives [john, smith] and
            // jane_doe@x gives [jane, doe].
            string[] nameArray = userName.Substring(0, userName.IndexOf('@')).Split('.');
            if (nameArray.Count() == 1)
            {
                nameArray = nameArray[0].Split('_');
                if (nameArray.Count() == 1)
                {
                    nameArray = nameArray[0].Split('-');
                }
            }

            var firstNameGuessed = nameArray[0].FirstCharToUpper();
            // With a one-piece local part, the last name falls back to the firstName argument, and
            // if that is empty too, to the guessed first name. For bob@x with no names passed,
            // both names become Bob.
            var lastNameGuessed = nameArray.Count() > 1 ? nameArray[1].FirstCharToUpper() : firstName;
            if (string.IsNullOrEmpty(lastNameGuessed))
            {
                lastNameGuessed = firstNameGuessed;
            }

            IDSClient c = new IDSClient(idsServiceUrl);
            var user = new IDSCreateUser()
            {
                SendEmail = false,
                Email = userName,
                UserName = userName,
                FirstName = string.IsNullOrEmpty(firstName) ? firstNameGuessed : firstName,
                LastName = string.IsNullOrEmpty(lastName) ? lastNameGuessed : lastName
            };

            user.FullName = user.FirstName + " " + user.LastName;
            // Activation depends only on whether a password was given, so an activation token is
            // ignored when a password is present.
            user.Activate = !string.IsNullOrEmpty(password);

            if (user.Activate)
            {
                user.Password = Utils.GetMd5Hash(password);
                user.ForceCredentials = true;
            }
            else if (!string.IsNullOrEmpty(activationToken))
            {
                user.SetParameterValue("ActivationToken", activationToken);
            }

            var resp = await c.RegisterNewUserAsync(user, spaceGuid, null);
            var userId = resp.UserGUID;
            var result = resp.Result;

            // A response with neither a newly created user nor a credential reset is reported as
            // an already existing user.
            var foundUser = !result.UserCreated && !result.UserCredentialsReset;
            var spaceAdded = result.SpaceAdded;
            var userEmailExists = result.UserEmailExists;
            var userRegisterationResult = new UserRegisterationResult(userId, foundUser, spaceAdded, userEmailExists);

            return userRegisterationResult;
        }

        public static string FirstCharToUpper(this string s)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return s;
            }

            // Only the first character changes, using invariant casing: smith becomes Smith and
            // the rest stays as is. Null, empty or whitespace input is returned unchanged.
            return char.ToUpperInvariant(s[0]) + s.Substring(1);
        }
    }

    /// <summary>
    /// Immutable outcome of a registration. UserExists is true when IDS neither created the user
    /// nor reset its credentials.
    /// </summary>
    public class UserRegisterationResult
    {
        public UserRegisterationResult(string userId, bool userExists, bool spaceAdded, bool userEmailExists)
        {
            UserId = userId;
            UserExists = userExists;
            SpaceAdded = spaceAdded;
            UserEmailExists = userEmailExists;
        }

        public string UserId { get; }

        public bool UserExists { get; }

        public bool SpaceAdded { get; }

        public bool UserEmailExists { get; }
    }

}
