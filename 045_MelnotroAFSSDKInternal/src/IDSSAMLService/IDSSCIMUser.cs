/*
 * Wraps a service-proxy user record and exposes its fields as read-write properties for callers.
 * Most properties pass straight through to the wrapped record. Phone, Title and Country are
 * instead kept as name/value entries in the record's parameter list, through the shared get and
 * set helpers. IsActivated reads a status entry from that same list. ExternalId and SpaceIds are
 * held only on this wrapper, not in the wrapped record.
 */
using Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.AFSSDK.Internal.IDSSAMLService
{
    public class IDSSCIMUser
    {
        internal IDS_User User { get; set; }

        /// <summary>
        /// Creates empty Groups, Parameters and Spaces lists up front, so the parameter setters can
        /// add entries to a new user straight away.
        /// </summary>
        public IDSSCIMUser()
        {
            this.User = new IDS_User()
            {
                Groups = new IDS_Assets() { Records = new _IDS_ParametersList() },
                Parameters = new IDS_Parameters() { Records = new _IDS_ParameterList() },
                Spaces = new IDS_Assets() { Records = new _IDS_ParametersList() }
            };
        }

        /// <summary>
        /// Keeps the given record as is, so every later read and write goes to the caller's object.
        /// </summary>
        public IDSSCIMUser(IDS_User user)
        {
            this.User = user;
        }

        public string UserId
        {
            get
            {
                return this.User.UserId;
            }
            set
            {
                this.User.UserId = value;
            }
        }

        public string AccountId
        {
            get
            {
                return this.User.AccountId;
            }
            set
            {
                this.User.AccountId = value;
            }
        }

        public string UserName
        {
            get
            {
                return this.User.UserName;
            }
            set
            {
                this.User.UserName = value;
            }
        }

        public string FirstName
        {
            get
            {
                return this.User.FirstName;
            }
            set
            {
                this.User.FirstName = value;
            }
        }

        public string LastName
        {
            get
            {
                return this.User.LastName;
            }
            set
            {
                this.User.LastName = value;
            }
        }

        public string FullName
        {
            get
            {
                return this.User.FullName;
            }
            set
            {
                this.User.FullName = value;
            }
        }

        public string Email
        {
            get
            {
                return this.User.Email;
            }
            set
            {
                this.User.Email = value;
            }
        }

        /// <summary>
        /// True only when an "ActivationStatus" entry exists and its value is exactly "Active"
        /// (case-sensitive). A missing parameter list or missing entry gives false.
        /// </summary>
        public bool IsActivated
        {
            get
            {
                string? status = this.User.Parameters?.Records?.FirstOrDefault(p => p.Name == "ActivationStatus")?.Value;
                return status == "Active";
            }
        }        

        /// <summary>
        /// Not copied into or read from the wrapped User record.
        /// </summary>
        public string? ExternalId { get; set; }

        public string[]? SpaceIds { get; set; }

        public string Phone
        {
            get
            {
                return GetParameterValue("Phone");
            }
            set
            {
                SetParameterValue("Phone", value);
            }
        }

        /// <summary>
        /// Stored under the parameter name "CurrentPosition", not "Title".
        /// </summary>
        public string Title
        {
            get
            {
                return GetParameterValue("CurrentPosition");
            }
            set
            {
                SetParameterValue("CurrentPosition", value);
            }
        }

        public string Country
        {
            get
            {
                return GetParameterValue("Country");
            }
            set
            {
                SetParameterValue("Country", value);
            }
        }

        /// <summary>
        /// Replaces the entry rather than editing it: it removes the first entry with this name,
        /// then appends a new one at the end. For example, [Phone=1, Country=X] with Phone set to 2
        /// becomes [Country=X, Phone=2]. Unlike the getter, it has no null checks, so Parameters
        /// and its Records must already exist.
        /// </summary>
        internal void SetParameterValue(string name, string value)
        {
            IDS_Parameter? parameter = this.User.Parameters.Records.FirstOrDefault(p => p.Name == name);
            if (parameter != null)
            {
                this.User.Parameters.Records.Remove(parameter);
            }
            this.User.Parameters.Records.Add(new IDS_Parameter() { Name = name, Value = value });
        }

        /// <summary>
        /// Returns an empty string when the parameter list or the named entry is absent. If several
        /// entries share the name, the first one wins.
        /// </summary>
        internal string GetParameterValue(string name)
        {
            IDS_Parameter? parameter = this.User.Parameters?.Records?.FirstOrDefault(p => p.Name == name);
            if(parameter == null)
            {
                return string.Empty;
            }
            return parameter.Value;
        }
    }
}
