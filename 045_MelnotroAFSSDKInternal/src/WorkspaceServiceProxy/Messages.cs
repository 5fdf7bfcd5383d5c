/*
 * Defines the request and response messages that a client exchanges with a remote workspace
 * service, with one class for each message. Each request class carries the caller's
 * UserCredentials as a SOAP message header and its arguments as ordered body elements inside a
 * wrapper element. Each response class carries the operation's result, and in one case a second
 * value, in its body. A caller fills a request through its full constructor and hands it to the
 * service framework for serialization, and the reply arrives in the matching response class. The
 * classes hold no logic and share no state. The wire format is fixed by the wrapper names,
 * namespaces, field names and Order values, so renaming any of them changes what is sent or
 * expected.
 */
namespace Melnotro.AFSSDK.Internal.WorkspaceServiceProxy
{
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CheckADWAccountLicenseResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CheckADWAccountLicenseResponse
    {
        
        /// <summary>
        /// Result of the license check, sent as the only body element inside the
        /// CheckADWAccountLicenseResponse wrapper. Order 0 makes it the first element, and the
        /// element takes its name from the field, so renaming this field renames the element the
        /// reply must contain. The EditorBrowsable Advanced attribute on the class keeps it out of
        /// default editor completion lists, but it stays public and usable.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool CheckADWAccountLicenseResult;
        
        /// <summary>
        /// DebuggerStepThrough on the class makes the debugger step over this constructor. The
        /// empty constructor leaves the result at false, the bool default, until it is assigned.
        /// </summary>
        public CheckADWAccountLicenseResponse()
        {
        }
        
        /// <summary>
        /// Convenience constructor that stores the single result in the public field. It performs
        /// no checks.
        /// </summary>
        public CheckADWAccountLicenseResponse(bool CheckADWAccountLicenseResult)
        {
            this.CheckADWAccountLicenseResult = CheckADWAccountLicenseResult;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CheckUserHasPermissionToCreateWorkspace", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CheckUserHasPermissionToCreateWorkspaceRequest
    {
        
        /// <summary>
        /// Unlike body members, this field travels as a SOAP header outside the wrapper element.
        /// The wrapper is named CheckUserHasPermissionToCreateWorkspace, without the Request
        /// suffix, so the element on the wire comes only from WrapperName and not from the class
        /// name. There are no body members, so the wrapper element is empty.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials;
        
        /// <summary>
        /// Leaves UserCredentials null, so the header value must be assigned separately when this
        /// constructor is used.
        /// </summary>
        public CheckUserHasPermissionToCreateWorkspaceRequest()
        {
        }
        
        /// <summary>
        /// Fills the only member, the credentials header, in one call.
        /// </summary>
        public CheckUserHasPermissionToCreateWorkspaceRequest(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials)
        {
            this.UserCredentials = UserCredentials;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CheckUserHasPermissionToCreateWorkspaceResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CheckUserHasPermissionToCreateWorkspaceResponse
    {
        
        /// <summary>
        /// Single boolean answer, sent as the first and only body element of the response wrapper.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool CheckUserHasPermissionToCreateWorkspaceResult;
        
        /// <summary>
        /// Result stays false until it is set.
        /// </summary>
        public CheckUserHasPermissionToCreateWorkspaceResponse()
        {
        }
        
        public CheckUserHasPermissionToCreateWorkspaceResponse(bool CheckUserHasPermissionToCreateWorkspaceResult)
        {
            this.CheckUserHasPermissionToCreateWorkspaceResult = CheckUserHasPermissionToCreateWorkspaceResult;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CheckUserHasPermissionToCreateWorkspaceForUser", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CheckUserHasPermissionToCreateWorkspaceForUserRequest
    {
        
        /// <summary>
        /// Credentials go in the header, as for every request class here, while the model below
        /// goes in the body.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials;
        
        /// <summary>
        /// The model is the only body element and is named model after the field. Its inner fields
        /// are serialized by the rules of the CheckUserHasPermissionToCreateWorkspaceModel type,
        /// not by anything in this class.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceModel model;
        
        public CheckUserHasPermissionToCreateWorkspaceForUserRequest()
        {
        }
        
        /// <summary>
        /// Sets both parts in one call: the credentials for the header and the model for the body.
        /// Nothing here checks either argument for null.
        /// </summary>
        public CheckUserHasPermissionToCreateWorkspaceForUserRequest(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CheckUserHasPermissionToCreateWorkspaceModel model)
        {
            this.UserCredentials = UserCredentials;
            this.model = model;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CheckUserHasPermissionToCreateWorkspaceForUserResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CheckUserHasPermissionToCreateWorkspaceForUserResponse
    {
        
        /// <summary>
        /// Boolean answer at Order 0. The field name, and so the element name, repeats the full
        /// operation name with a Result suffix, the same pattern every response here follows.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool CheckUserHasPermissionToCreateWorkspaceForUserResult;
        
        public CheckUserHasPermissionToCreateWorkspaceForUserResponse()
        {
        }
        
        public CheckUserHasPermissionToCreateWorkspaceForUserResponse(bool CheckUserHasPermissionToCreateWorkspaceForUserResult)
        {
            this.CheckUserHasPermissionToCreateWorkspaceForUserResult = CheckUserHasPermissionToCreateWorkspaceForUserResult;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetADWAccountLicenses", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetADWAccountLicensesRequest
    {
        
        /// <summary>
        /// Header credentials for the license query.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials;
        
        /// <summary>
        /// Body flag at Order 0. The element is named includeFeatures, with a lowercase first
        /// letter, exactly as the field is spelled, so renaming the field changes the element name.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool includeFeatures;
        
        public GetADWAccountLicensesRequest()
        {
        }
        
        /// <summary>
        /// Builds the request with both the header and the flag. The empty constructor would
        /// instead send includeFeatures as false.
        /// </summary>
        public GetADWAccountLicensesRequest(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, bool includeFeatures)
        {
            this.UserCredentials = UserCredentials;
            this.includeFeatures = includeFeatures;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetADWAccountLicensesResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetADWAccountLicensesResponse
    {
        
        /// <summary>
        /// Array of license entries. Nothing in this class ensures the array is non-null, and the
        /// empty constructor leaves it null, so code that reads it should check for null before
        /// iterating.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.AlnevioSpaceLicenseInfo[] GetADWAccountLicensesResult;
        
        /// <summary>
        /// Result array starts as null.
        /// </summary>
        public GetADWAccountLicensesResponse()
        {
        }
        
        public GetADWAccountLicensesResponse(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.AlnevioSpaceLicenseInfo[] GetADWAccountLicensesResult)
        {
            this.GetADWAccountLicensesResult = GetADWAccountLicensesResult;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetUserWorkspaces", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetUserWorkspacesRequest
    {
        
        /// <summary>
        /// This request sends only the credentials header. Its wrapper, GetUserWorkspaces,
        /// therefore has no child elements.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials;
        
        public GetUserWorkspacesRequest()
        {
        }
        
        /// <summary>
        /// Sets the only member.
        /// </summary>
        public GetUserWorkspacesRequest(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials)
        {
            this.UserCredentials = UserCredentials;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetUserWorkspacesResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetUserWorkspacesResponse
    {
        
        /// <summary>
        /// Array of UserWorkspaceInfo, one entry per element. It may be null as well as empty,
        /// since nothing here assigns a default.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserWorkspaceInfo[] GetUserWorkspacesResult;
        
        public GetUserWorkspacesResponse()
        {
        }
        
        /// <summary>
        /// Stores the array as given, without filtering or sorting.
        /// </summary>
        public GetUserWorkspacesResponse(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserWorkspaceInfo[] GetUserWorkspacesResult)
        {
            this.GetUserWorkspacesResult = GetUserWorkspacesResult;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspaceByID", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspaceByIDRequest
    {
        
        /// <summary>
        /// Header credentials for a lookup by ID.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials;
        
        /// <summary>
        /// WorkspaceID is a plain int with no range check here. Because the empty constructor
        /// leaves it at 0, a request built that way sends WorkspaceID 0 unless the field is
        /// assigned.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;
        
        public GetWorkspaceByIDRequest()
        {
        }
        
        /// <summary>
        /// Sets both the header and the ID; for example, WorkspaceID 42 is sent as a single body
        /// element with the value 42.
        /// </summary>
        public GetWorkspaceByIDRequest(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID)
        {
            this.UserCredentials = UserCredentials;
            this.WorkspaceID = WorkspaceID;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspaceByIDResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspaceByIDResponse
    {
        
        /// <summary>
        /// A single UserWorkspaceInfo rather than an array as in GetUserWorkspacesResult. Callers
        /// read one object and should still allow for null.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserWorkspaceInfo GetWorkspaceByIDResult;
        
        public GetWorkspaceByIDResponse()
        {
        }
        
        public GetWorkspaceByIDResponse(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserWorkspaceInfo GetWorkspaceByIDResult)
        {
            this.GetWorkspaceByIDResult = GetWorkspaceByIDResult;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspaceTypes", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspaceTypesRequest
    {
        
        /// <summary>
        /// Header-only request; its empty wrapper is named GetWorkspaceTypes.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials;
        
        public GetWorkspaceTypesRequest()
        {
        }
        
        /// <summary>
        /// Sets the only member.
        /// </summary>
        public GetWorkspaceTypesRequest(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials)
        {
            this.UserCredentials = UserCredentials;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspaceTypesResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspaceTypesResponse
    {
        
        /// <summary>
        /// Array of WorkspaceType entries, left null by the empty constructor.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceType[] GetWorkspaceTypesResult;
        
        public GetWorkspaceTypesResponse()
        {
        }
        
        public GetWorkspaceTypesResponse(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceType[] GetWorkspaceTypesResult)
        {
            this.GetWorkspaceTypesResult = GetWorkspaceTypesResult;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspaceLocations", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspaceLocationsRequest
    {
        
        /// <summary>
        /// Header-only request for the location list, shaped like the types request above.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials;
        
        public GetWorkspaceLocationsRequest()
        {
        }
        
        /// <summary>
        /// Sets the only member.
        /// </summary>
        public GetWorkspaceLocationsRequest(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials)
        {
            this.UserCredentials = UserCredentials;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspaceLocationsResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspaceLocationsResponse
    {
        
        /// <summary>
        /// Array of WorkspaceLocation entries. The same element type is returned by the lookup by
        /// name below.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceLocation[] GetWorkspaceLocationsResult;
        
        public GetWorkspaceLocationsResponse()
        {
        }
        
        public GetWorkspaceLocationsResponse(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceLocation[] GetWorkspaceLocationsResult)
        {
            this.GetWorkspaceLocationsResult = GetWorkspaceLocationsResult;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspaceLocationsWithPermissionCheck", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspaceLocationsWithPermissionCheckRequest
    {
        
        /// <summary>
        /// Header-only request. It differs from GetWorkspaceLocationsRequest only in its wrapper
        /// name, so the two cannot be swapped without changing which operation the message matches.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials;
        
        public GetWorkspaceLocationsWithPermissionCheckRequest()
        {
        }
        
        /// <summary>
        /// Sets the only member.
        /// </summary>
        public GetWorkspaceLocationsWithPermissionCheckRequest(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials)
        {
            this.UserCredentials = UserCredentials;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspaceLocationsWithPermissionCheckResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspaceLocationsWithPermissionCheckResponse
    {
        
        /// <summary>
        /// Array of WorkspaceLocationWithPermissionCheck, a different element type from the plain
        /// WorkspaceLocation array returned by GetWorkspaceLocations.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceLocationWithPermissionCheck[] GetWorkspaceLocationsWithPermissionCheckResult;
        
        public GetWorkspaceLocationsWithPermissionCheckResponse()
        {
        }
        
        public GetWorkspaceLocationsWithPermissionCheckResponse(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceLocationWithPermissionCheck[] GetWorkspaceLocationsWithPermissionCheckResult)
        {
            this.GetWorkspaceLocationsWithPermissionCheckResult = GetWorkspaceLocationsWithPermissionCheckResult;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspaceLocationByName", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspaceLocationByNameRequest
    {
        
        /// <summary>
        /// Header credentials for the lookup by name.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials;
        
        /// <summary>
        /// Order 0 puts name before activeOnly in the body. For example, name "North" with
        /// activeOnly true is sent as the wrapper holding a name element followed by an activeOnly
        /// element of true.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string name;
        
        /// <summary>
        /// Order 1 places this flag second. Changing either Order value reorders the elements on
        /// the wire.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public bool activeOnly;
        
        public GetWorkspaceLocationByNameRequest()
        {
        }
        
        /// <summary>
        /// Sets the header and both body values. A null name is passed through unchecked.
        /// </summary>
        public GetWorkspaceLocationByNameRequest(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string name, bool activeOnly)
        {
            this.UserCredentials = UserCredentials;
            this.name = name;
            this.activeOnly = activeOnly;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspaceLocationByNameResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspaceLocationByNameResponse
    {
        
        /// <summary>
        /// The result is typed as an array even though the request gives one name, so a lookup can
        /// yield zero, one or several WorkspaceLocation entries, or null. Callers should not assume
        /// exactly one.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceLocation[] GetWorkspaceLocationByNameResult;
        
        public GetWorkspaceLocationByNameResponse()
        {
        }
        
        public GetWorkspaceLocationByNameResponse(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceLocation[] GetWorkspaceLocationByNameResult)
        {
            this.GetWorkspaceLocationByNameResult = GetWorkspaceLocationByNameResult;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "SetDefaultWorkspace", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class SetDefaultWorkspaceRequest
    {
        
        /// <summary>
        /// Header credentials for changing the default workspace.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials;
        
        /// <summary>
        /// WorkspaceID comes first at Order 0. Like the other IDs here it is an int with no range
        /// check.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;
        
        /// <summary>
        /// IsDefault follows at Order 1. With WorkspaceID 42 and IsDefault true, the body holds the
        /// two elements in that order inside the SetDefaultWorkspace wrapper.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public bool IsDefault;
        
        public SetDefaultWorkspaceRequest()
        {
        }
        
        /// <summary>
        /// Sets all three members; the empty constructor would send WorkspaceID 0 and IsDefault
        /// false.
        /// </summary>
        public SetDefaultWorkspaceRequest(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID, bool IsDefault)
        {
            this.UserCredentials = UserCredentials;
            this.WorkspaceID = WorkspaceID;
            this.IsDefault = IsDefault;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "SetDefaultWorkspaceResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class SetDefaultWorkspaceResponse
    {
        
        /// <summary>
        /// The response declares no members, so its wrapper element is empty and receiving it
        /// carries no value beyond the reply itself. It has only this parameterless constructor.
        /// </summary>
        public SetDefaultWorkspaceResponse()
        {
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "IsWorkspaceAdmin", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class IsWorkspaceAdminRequest
    {
        
        /// <summary>
        /// Header credentials for the admin check.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials;
        
        /// <summary>
        /// The workspace being asked about, sent as the only body element.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;
        
        public IsWorkspaceAdminRequest()
        {
        }
        
        /// <summary>
        /// Sets the header and the ID.
        /// </summary>
        public IsWorkspaceAdminRequest(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, int WorkspaceID)
        {
            this.UserCredentials = UserCredentials;
            this.WorkspaceID = WorkspaceID;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "IsWorkspaceAdminResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class IsWorkspaceAdminResponse
    {
        
        /// <summary>
        /// Boolean answer; it stays false when the empty constructor is used and nothing is
        /// assigned.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool IsWorkspaceAdminResult;
        
        public IsWorkspaceAdminResponse()
        {
        }
        
        public IsWorkspaceAdminResponse(bool IsWorkspaceAdminResult)
        {
            this.IsWorkspaceAdminResult = IsWorkspaceAdminResult;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CanRemoveUserFromWorkspaces", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CanRemoveUserFromWorkspacesRequest
    {
        
        /// <summary>
        /// This request and its response lack the EditorBrowsable Advanced attribute that the other
        /// classes carry, so editors list them like ordinary types. The wire format is unaffected.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials;
        
        /// <summary>
        /// userId is a string body value, separate from the caller credentials in the header. The
        /// body element is named userId after the field.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string userId;
        
        public CanRemoveUserFromWorkspacesRequest()
        {
        }
        
        /// <summary>
        /// Sets the header and userId; neither is checked for null.
        /// </summary>
        public CanRemoveUserFromWorkspacesRequest(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string userId)
        {
            this.UserCredentials = UserCredentials;
            this.userId = userId;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CanRemoveUserFromWorkspacesResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CanRemoveUserFromWorkspacesResponse
    {
        
        /// <summary>
        /// This is the only response here with two body members: the boolean result at Order 0,
        /// then message at Order 1. Both are read from the same reply.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool CanRemoveUserFromWorkspacesResult;
        
        /// <summary>
        /// Text that comes back alongside the boolean. The empty constructor leaves it null, so
        /// callers should handle null before using it.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public string message;
        
        public CanRemoveUserFromWorkspacesResponse()
        {
        }
        
        /// <summary>
        /// Sets both values in body order.
        /// </summary>
        public CanRemoveUserFromWorkspacesResponse(bool CanRemoveUserFromWorkspacesResult, string message)
        {
            this.CanRemoveUserFromWorkspacesResult = CanRemoveUserFromWorkspacesResult;
            this.message = message;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CreateFreeWorkspaceWithRetry", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CreateFreeWorkspaceWithRetryRequest
    {
        
        /// <summary>
        /// Header credentials for the workspace creation call.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials;
        
        /// <summary>
        /// The only body element, named model after the field, shaped by the
        /// CreateFreeWorkspaceModel type.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceModel model;
        
        public CreateFreeWorkspaceWithRetryRequest()
        {
        }
        
        /// <summary>
        /// Sets the header and the model together.
        /// </summary>
        public CreateFreeWorkspaceWithRetryRequest(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.CreateFreeWorkspaceModel model)
        {
            this.UserCredentials = UserCredentials;
            this.model = model;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CreateFreeWorkspaceWithRetryResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CreateFreeWorkspaceWithRetryResponse
    {
        
        /// <summary>
        /// The result is a string, the same type as the token fields of the next two requests.
        /// Nothing in these classes links them, so passing the value on is up to the caller.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string CreateFreeWorkspaceWithRetryResult;
        
        public CreateFreeWorkspaceWithRetryResponse()
        {
        }
        
        /// <summary>
        /// Stores the returned string as given.
        /// </summary>
        public CreateFreeWorkspaceWithRetryResponse(string CreateFreeWorkspaceWithRetryResult)
        {
            this.CreateFreeWorkspaceWithRetryResult = CreateFreeWorkspaceWithRetryResult;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspaceCreationStatus", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspaceCreationStatusRequest
    {
        
        /// <summary>
        /// Header credentials for the status query.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials;
        
        /// <summary>
        /// The field is spelled creationtoken, all lowercase, while
        /// GetWorkspaceByCreationTokenRequest uses creationToken. Each body element takes its
        /// field's spelling, so each must be kept as it stands for its own operation.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string creationtoken;
        
        public GetWorkspaceCreationStatusRequest()
        {
        }
        
        /// <summary>
        /// Sets the header and the token string.
        /// </summary>
        public GetWorkspaceCreationStatusRequest(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string creationtoken)
        {
            this.UserCredentials = UserCredentials;
            this.creationtoken = creationtoken;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspaceCreationStatusResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspaceCreationStatusResponse
    {
        
        /// <summary>
        /// Status as a SpaceSubscriptionStatusEnum value. The empty constructor leaves it at the
        /// enum's zero value until the reply is read.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.SpaceSubscriptionStatusEnum GetWorkspaceCreationStatusResult;
        
        public GetWorkspaceCreationStatusResponse()
        {
        }
        
        public GetWorkspaceCreationStatusResponse(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.SpaceSubscriptionStatusEnum GetWorkspaceCreationStatusResult)
        {
            this.GetWorkspaceCreationStatusResult = GetWorkspaceCreationStatusResult;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspaceByCreationToken", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspaceByCreationTokenRequest
    {
        
        /// <summary>
        /// Header credentials for fetching a workspace by token.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials;
        
        /// <summary>
        /// Camel-cased creationToken, sent as the only body element under that exact name.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string creationToken;
        
        public GetWorkspaceByCreationTokenRequest()
        {
        }
        
        /// <summary>
        /// Sets the header and the token string.
        /// </summary>
        public GetWorkspaceByCreationTokenRequest(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserCredentials UserCredentials, string creationToken)
        {
            this.UserCredentials = UserCredentials;
            this.creationToken = creationToken;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspaceByCreationTokenResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspaceByCreationTokenResponse
    {
        
        /// <summary>
        /// A single UserWorkspaceInfo, the same type as GetWorkspaceByIDResult, so both lookups can
        /// be handled by the same reading code. It may be null.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserWorkspaceInfo GetWorkspaceByCreationTokenResult;
        
        public GetWorkspaceByCreationTokenResponse()
        {
        }
        
        /// <summary>
        /// Stores the workspace info as given.
        /// </summary>
        public GetWorkspaceByCreationTokenResponse(Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.UserWorkspaceInfo GetWorkspaceByCreationTokenResult)
        {
            this.GetWorkspaceByCreationTokenResult = GetWorkspaceByCreationTokenResult;
        }
    }
}
