namespace Melnotro.Designer.Mechatronic.Plugin.Server.IWorkspacesService {
    using Melnotro.AFSSDK.Internal.WorkspaceServiceProxy;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WorkspaceHelperServiceSoapClient : System.ServiceModel.ClientBase<WorkspaceHelperServiceSoap>, WorkspaceHelperServiceSoap {
        
        public WorkspaceHelperServiceSoapClient() {
        }
        
        public WorkspaceHelperServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WorkspaceHelperServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WorkspaceHelperServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WorkspaceHelperServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUserWorkspacesResponse WorkspaceHelperServiceSoap.GetUserWorkspaces(GetUserWorkspacesRequest request)
        {
            return base.Channel.GetUserWorkspaces(request);
        }

        public UserWorkspaceInfo[] GetUserWorkspaces(UserCredentials UserCredentials)
        {
            GetUserWorkspacesRequest inValue = new GetUserWorkspacesRequest();
            inValue.UserCredentials = UserCredentials;
            GetUserWorkspacesResponse retVal = ((WorkspaceHelperServiceSoap)(this)).GetUserWorkspaces(inValue);
            return retVal.GetUserWorkspacesResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetUserWorkspacesResponse> WorkspaceHelperServiceSoap.GetUserWorkspacesAsync(GetUserWorkspacesRequest request)
        {
            return base.Channel.GetUserWorkspacesAsync(request);
        }

        public System.Threading.Tasks.Task<GetUserWorkspacesResponse> GetUserWorkspacesAsync(UserCredentials UserCredentials)
        {
            GetUserWorkspacesRequest inValue = new GetUserWorkspacesRequest();
            inValue.UserCredentials = UserCredentials;
            return ((WorkspaceHelperServiceSoap)(this)).GetUserWorkspacesAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetWorkspaceByIDResponse WorkspaceHelperServiceSoap.GetWorkspaceByID(GetWorkspaceByIDRequest request)
        {
            return base.Channel.GetWorkspaceByID(request);
        }

        public UserWorkspaceInfo GetWorkspaceByID(UserCredentials UserCredentials, int WorkspaceID)
        {
            GetWorkspaceByIDRequest inValue = new GetWorkspaceByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            GetWorkspaceByIDResponse retVal = ((WorkspaceHelperServiceSoap)(this)).GetWorkspaceByID(inValue);
            return retVal.GetWorkspaceByIDResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetWorkspaceByIDResponse> WorkspaceHelperServiceSoap.GetWorkspaceByIDAsync(GetWorkspaceByIDRequest request)
        {
            return base.Channel.GetWorkspaceByIDAsync(request);
        }

        public System.Threading.Tasks.Task<GetWorkspaceByIDResponse> GetWorkspaceByIDAsync(UserCredentials UserCredentials, int WorkspaceID)
        {
            GetWorkspaceByIDRequest inValue = new GetWorkspaceByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((WorkspaceHelperServiceSoap)(this)).GetWorkspaceByIDAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetWorkspaceTypesResponse WorkspaceHelperServiceSoap.GetWorkspaceTypes(GetWorkspaceTypesRequest request)
        {
            return base.Channel.GetWorkspaceTypes(request);
        }

        public WorkspaceType[] GetWorkspaceTypes(UserCredentials UserCredentials)
        {
            GetWorkspaceTypesRequest inValue = new GetWorkspaceTypesRequest();
            inValue.UserCredentials = UserCredentials;
            GetWorkspaceTypesResponse retVal = ((WorkspaceHelperServiceSoap)(this)).GetWorkspaceTypes(inValue);
            return retVal.GetWorkspaceTypesResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetWorkspaceTypesResponse> WorkspaceHelperServiceSoap.GetWorkspaceTypesAsync(GetWorkspaceTypesRequest request)
        {
            return base.Channel.GetWorkspaceTypesAsync(request);
        }

        public System.Threading.Tasks.Task<GetWorkspaceTypesResponse> GetWorkspaceTypesAsync(UserCredentials UserCredentials)
        {
            GetWorkspaceTypesRequest inValue = new GetWorkspaceTypesRequest();
            inValue.UserCredentials = UserCredentials;
            return ((WorkspaceHelperServiceSoap)(this)).GetWorkspaceTypesAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetWorkspaceLocationsResponse WorkspaceHelperServiceSoap.GetWorkspaceLocations(GetWorkspaceLocationsRequest request)
        {
            return base.Channel.GetWorkspaceLocations(request);
        }

        public WorkspaceLocation[] GetWorkspaceLocations(UserCredentials UserCredentials)
        {
            GetWorkspaceLocationsRequest inValue = new GetWorkspaceLocationsRequest();
            inValue.UserCredentials = UserCredentials;
            GetWorkspaceLocationsResponse retVal = ((WorkspaceHelperServiceSoap)(this)).GetWorkspaceLocations(inValue);
            return retVal.GetWorkspaceLocationsResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetWorkspaceLocationsResponse> WorkspaceHelperServiceSoap.GetWorkspaceLocationsAsync(GetWorkspaceLocationsRequest request)
        {
            return base.Channel.GetWorkspaceLocationsAsync(request);
        }

        public System.Threading.Tasks.Task<GetWorkspaceLocationsResponse> GetWorkspaceLocationsAsync(UserCredentials UserCredentials)
        {
            GetWorkspaceLocationsRequest inValue = new GetWorkspaceLocationsRequest();
            inValue.UserCredentials = UserCredentials;
            return ((WorkspaceHelperServiceSoap)(this)).GetWorkspaceLocationsAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SetDefaultWorkspaceResponse WorkspaceHelperServiceSoap.SetDefaultWorkspace(SetDefaultWorkspaceRequest request)
        {
            return base.Channel.SetDefaultWorkspace(request);
        }

        public void SetDefaultWorkspace(UserCredentials UserCredentials, int WorkspaceID, bool IsDefault)
        {
            SetDefaultWorkspaceRequest inValue = new SetDefaultWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.IsDefault = IsDefault;
            SetDefaultWorkspaceResponse retVal = ((WorkspaceHelperServiceSoap)(this)).SetDefaultWorkspace(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetDefaultWorkspaceResponse> WorkspaceHelperServiceSoap.SetDefaultWorkspaceAsync(SetDefaultWorkspaceRequest request)
        {
            return base.Channel.SetDefaultWorkspaceAsync(request);
        }

        public System.Threading.Tasks.Task<SetDefaultWorkspaceResponse> SetDefaultWorkspaceAsync(UserCredentials UserCredentials, int WorkspaceID, bool IsDefault)
        {
            SetDefaultWorkspaceRequest inValue = new SetDefaultWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.IsDefault = IsDefault;
            return ((WorkspaceHelperServiceSoap)(this)).SetDefaultWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IsWorkspaceAdminResponse WorkspaceHelperServiceSoap.IsWorkspaceAdmin(IsWorkspaceAdminRequest request)
        {
            return base.Channel.IsWorkspaceAdmin(request);
        }

        public bool IsWorkspaceAdmin(UserCredentials UserCredentials, int WorkspaceID)
        {
            IsWorkspaceAdminRequest inValue = new IsWorkspaceAdminRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            IsWorkspaceAdminResponse retVal = ((WorkspaceHelperServiceSoap)(this)).IsWorkspaceAdmin(inValue);
            return retVal.IsWorkspaceAdminResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IsWorkspaceAdminResponse> WorkspaceHelperServiceSoap.IsWorkspaceAdminAsync(IsWorkspaceAdminRequest request)
        {
            return base.Channel.IsWorkspaceAdminAsync(request);
        }

        public System.Threading.Tasks.Task<IsWorkspaceAdminResponse> IsWorkspaceAdminAsync(UserCredentials UserCredentials, int WorkspaceID)
        {
            IsWorkspaceAdminRequest inValue = new IsWorkspaceAdminRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((WorkspaceHelperServiceSoap)(this)).IsWorkspaceAdminAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetWorkspaceUrlResponse WorkspaceHelperServiceSoap.GetWorkspaceUrl(GetWorkspaceUrlRequest request)
        {
            return base.Channel.GetWorkspaceUrl(request);
        }

        public string GetWorkspaceUrl(UserCredentials UserCredentials, int WorkspaceID)
        {
            GetWorkspaceUrlRequest inValue = new GetWorkspaceUrlRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            GetWorkspaceUrlResponse retVal = ((WorkspaceHelperServiceSoap)(this)).GetWorkspaceUrl(inValue);
            return retVal.GetWorkspaceUrlResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetWorkspaceUrlResponse> WorkspaceHelperServiceSoap.GetWorkspaceUrlAsync(GetWorkspaceUrlRequest request)
        {
            return base.Channel.GetWorkspaceUrlAsync(request);
        }

        public System.Threading.Tasks.Task<GetWorkspaceUrlResponse> GetWorkspaceUrlAsync(UserCredentials UserCredentials, int WorkspaceID)
        {
            GetWorkspaceUrlRequest inValue = new GetWorkspaceUrlRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((WorkspaceHelperServiceSoap)(this)).GetWorkspaceUrlAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateFreeWorkspaceResponse WorkspaceHelperServiceSoap.CreateFreeWorkspace(CreateFreeWorkspaceRequest request)
        {
            return base.Channel.CreateFreeWorkspace(request);
        }

        public void CreateFreeWorkspace(UserCredentials UserCredentials, CreateFreeWorkspaceModel model)
        {
            CreateFreeWorkspaceRequest inValue = new CreateFreeWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            CreateFreeWorkspaceResponse retVal = ((WorkspaceHelperServiceSoap)(this)).CreateFreeWorkspace(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateFreeWorkspaceResponse> WorkspaceHelperServiceSoap.CreateFreeWorkspaceAsync(CreateFreeWorkspaceRequest request)
        {
            return base.Channel.CreateFreeWorkspaceAsync(request);
        }

        public System.Threading.Tasks.Task<CreateFreeWorkspaceResponse> CreateFreeWorkspaceAsync(UserCredentials UserCredentials, CreateFreeWorkspaceModel model)
        {
            CreateFreeWorkspaceRequest inValue = new CreateFreeWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            return ((WorkspaceHelperServiceSoap)(this)).CreateFreeWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CanUserCreateFreeWorkspaceResponse WorkspaceHelperServiceSoap.CanUserCreateFreeWorkspace(CanUserCreateFreeWorkspaceRequest request)
        {
            return base.Channel.CanUserCreateFreeWorkspace(request);
        }

        public bool CanUserCreateFreeWorkspace(UserCredentials UserCredentials, CreateFreeWorkspaceModel model)
        {
            CanUserCreateFreeWorkspaceRequest inValue = new CanUserCreateFreeWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            CanUserCreateFreeWorkspaceResponse retVal = ((WorkspaceHelperServiceSoap)(this)).CanUserCreateFreeWorkspace(inValue);
            return retVal.CanUserCreateFreeWorkspaceResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CanUserCreateFreeWorkspaceResponse> WorkspaceHelperServiceSoap.CanUserCreateFreeWorkspaceAsync(CanUserCreateFreeWorkspaceRequest request)
        {
            return base.Channel.CanUserCreateFreeWorkspaceAsync(request);
        }

        public System.Threading.Tasks.Task<CanUserCreateFreeWorkspaceResponse> CanUserCreateFreeWorkspaceAsync(UserCredentials UserCredentials, CreateFreeWorkspaceModel model)
        {
            CanUserCreateFreeWorkspaceRequest inValue = new CanUserCreateFreeWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            return ((WorkspaceHelperServiceSoap)(this)).CanUserCreateFreeWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CalculatePaidworkspaceCostResponse WorkspaceHelperServiceSoap.CalculatePaidworkspaceCost(CalculatePaidworkspaceCostRequest request)
        {
            return base.Channel.CalculatePaidworkspaceCost(request);
        }

        public PreCalculatePriceModel CalculatePaidworkspaceCost(UserCredentials UserCredentials, int WorkspaceType, int UserQuantity)
        {
            CalculatePaidworkspaceCostRequest inValue = new CalculatePaidworkspaceCostRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceType = WorkspaceType;
            inValue.UserQuantity = UserQuantity;
            CalculatePaidworkspaceCostResponse retVal = ((WorkspaceHelperServiceSoap)(this)).CalculatePaidworkspaceCost(inValue);
            return retVal.CalculatePaidworkspaceCostResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalculatePaidworkspaceCostResponse> WorkspaceHelperServiceSoap.CalculatePaidworkspaceCostAsync(CalculatePaidworkspaceCostRequest request)
        {
            return base.Channel.CalculatePaidworkspaceCostAsync(request);
        }

        public System.Threading.Tasks.Task<CalculatePaidworkspaceCostResponse> CalculatePaidworkspaceCostAsync(UserCredentials UserCredentials, int WorkspaceType, int UserQuantity)
        {
            CalculatePaidworkspaceCostRequest inValue = new CalculatePaidworkspaceCostRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceType = WorkspaceType;
            inValue.UserQuantity = UserQuantity;
            return ((WorkspaceHelperServiceSoap)(this)).CalculatePaidworkspaceCostAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CreatePaidWorkspaceResponse WorkspaceHelperServiceSoap.CreatePaidWorkspace(CreatePaidWorkspaceRequest request)
        {
            return base.Channel.CreatePaidWorkspace(request);
        }

        public void CreatePaidWorkspace(UserCredentials UserCredentials, CreatePaidWorkspaceModel model)
        {
            CreatePaidWorkspaceRequest inValue = new CreatePaidWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            CreatePaidWorkspaceResponse retVal = ((WorkspaceHelperServiceSoap)(this)).CreatePaidWorkspace(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreatePaidWorkspaceResponse> WorkspaceHelperServiceSoap.CreatePaidWorkspaceAsync(CreatePaidWorkspaceRequest request)
        {
            return base.Channel.CreatePaidWorkspaceAsync(request);
        }

        public System.Threading.Tasks.Task<CreatePaidWorkspaceResponse> CreatePaidWorkspaceAsync(UserCredentials UserCredentials, CreatePaidWorkspaceModel model)
        {
            CreatePaidWorkspaceRequest inValue = new CreatePaidWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            return ((WorkspaceHelperServiceSoap)(this)).CreatePaidWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteWorkspaceResponse WorkspaceHelperServiceSoap.DeleteWorkspace(DeleteWorkspaceRequest request)
        {
            return base.Channel.DeleteWorkspace(request);
        }

        public void DeleteWorkspace(UserCredentials UserCredentials, int WorkspaceID)
        {
            DeleteWorkspaceRequest inValue = new DeleteWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            DeleteWorkspaceResponse retVal = ((WorkspaceHelperServiceSoap)(this)).DeleteWorkspace(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteWorkspaceResponse> WorkspaceHelperServiceSoap.DeleteWorkspaceAsync(DeleteWorkspaceRequest request)
        {
            return base.Channel.DeleteWorkspaceAsync(request);
        }

        public System.Threading.Tasks.Task<DeleteWorkspaceResponse> DeleteWorkspaceAsync(UserCredentials UserCredentials, int WorkspaceID)
        {
            DeleteWorkspaceRequest inValue = new DeleteWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((WorkspaceHelperServiceSoap)(this)).DeleteWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateWorkspaceByIDResponse WorkspaceHelperServiceSoap.UpdateWorkspaceByID(UpdateWorkspaceByIDRequest request)
        {
            return base.Channel.UpdateWorkspaceByID(request);
        }

        public void UpdateWorkspaceByID(UserCredentials UserCredentials, EditWorkspaceBasicInfoModel model)
        {
            UpdateWorkspaceByIDRequest inValue = new UpdateWorkspaceByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            UpdateWorkspaceByIDResponse retVal = ((WorkspaceHelperServiceSoap)(this)).UpdateWorkspaceByID(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateWorkspaceByIDResponse> WorkspaceHelperServiceSoap.UpdateWorkspaceByIDAsync(UpdateWorkspaceByIDRequest request)
        {
            return base.Channel.UpdateWorkspaceByIDAsync(request);
        }

        public System.Threading.Tasks.Task<UpdateWorkspaceByIDResponse> UpdateWorkspaceByIDAsync(UserCredentials UserCredentials, EditWorkspaceBasicInfoModel model)
        {
            UpdateWorkspaceByIDRequest inValue = new UpdateWorkspaceByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.model = model;
            return ((WorkspaceHelperServiceSoap)(this)).UpdateWorkspaceByIDAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        PreCalculateChangingUserQuantityPaidWorkspaceResponse WorkspaceHelperServiceSoap.PreCalculateChangingUserQuantityPaidWorkspace(PreCalculateChangingUserQuantityPaidWorkspaceRequest request)
        {
            return base.Channel.PreCalculateChangingUserQuantityPaidWorkspace(request);
        }

        public PreCalculatePriceModel PreCalculateChangingUserQuantityPaidWorkspace(UserCredentials UserCredentials, int WorkspaceID, int WorkspaceType, int UserQuantity)
        {
            PreCalculateChangingUserQuantityPaidWorkspaceRequest inValue = new PreCalculateChangingUserQuantityPaidWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.WorkspaceType = WorkspaceType;
            inValue.UserQuantity = UserQuantity;
            PreCalculateChangingUserQuantityPaidWorkspaceResponse retVal = ((WorkspaceHelperServiceSoap)(this)).PreCalculateChangingUserQuantityPaidWorkspace(inValue);
            return retVal.PreCalculateChangingUserQuantityPaidWorkspaceResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PreCalculateChangingUserQuantityPaidWorkspaceResponse> WorkspaceHelperServiceSoap.PreCalculateChangingUserQuantityPaidWorkspaceAsync(PreCalculateChangingUserQuantityPaidWorkspaceRequest request)
        {
            return base.Channel.PreCalculateChangingUserQuantityPaidWorkspaceAsync(request);
        }

        public System.Threading.Tasks.Task<PreCalculateChangingUserQuantityPaidWorkspaceResponse> PreCalculateChangingUserQuantityPaidWorkspaceAsync(UserCredentials UserCredentials, int WorkspaceID, int WorkspaceType, int UserQuantity)
        {
            PreCalculateChangingUserQuantityPaidWorkspaceRequest inValue = new PreCalculateChangingUserQuantityPaidWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.WorkspaceType = WorkspaceType;
            inValue.UserQuantity = UserQuantity;
            return ((WorkspaceHelperServiceSoap)(this)).PreCalculateChangingUserQuantityPaidWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ChangeUserQtyByWorkspaceIDResponse WorkspaceHelperServiceSoap.ChangeUserQtyByWorkspaceID(ChangeUserQtyByWorkspaceIDRequest request)
        {
            return base.Channel.ChangeUserQtyByWorkspaceID(request);
        }

        public void ChangeUserQtyByWorkspaceID(UserCredentials UserCredentials, int WorkspaceID, int WorkspaceType, int UserQuantity)
        {
            ChangeUserQtyByWorkspaceIDRequest inValue = new ChangeUserQtyByWorkspaceIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.WorkspaceType = WorkspaceType;
            inValue.UserQuantity = UserQuantity;
            ChangeUserQtyByWorkspaceIDResponse retVal = ((WorkspaceHelperServiceSoap)(this)).ChangeUserQtyByWorkspaceID(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ChangeUserQtyByWorkspaceIDResponse> WorkspaceHelperServiceSoap.ChangeUserQtyByWorkspaceIDAsync(ChangeUserQtyByWorkspaceIDRequest request)
        {
            return base.Channel.ChangeUserQtyByWorkspaceIDAsync(request);
        }

        public System.Threading.Tasks.Task<ChangeUserQtyByWorkspaceIDResponse> ChangeUserQtyByWorkspaceIDAsync(UserCredentials UserCredentials, int WorkspaceID, int WorkspaceType, int UserQuantity)
        {
            ChangeUserQtyByWorkspaceIDRequest inValue = new ChangeUserQtyByWorkspaceIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.WorkspaceType = WorkspaceType;
            inValue.UserQuantity = UserQuantity;
            return ((WorkspaceHelperServiceSoap)(this)).ChangeUserQtyByWorkspaceIDAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        UpgradeWorkspaceResponse WorkspaceHelperServiceSoap.UpgradeWorkspace(UpgradeWorkspaceRequest request)
        {
            return base.Channel.UpgradeWorkspace(request);
        }

        public void UpgradeWorkspace(UserCredentials UserCredentials, int WorkspaceID, int WorkspaceType, int UserQuantity)
        {
            UpgradeWorkspaceRequest inValue = new UpgradeWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.WorkspaceType = WorkspaceType;
            inValue.UserQuantity = UserQuantity;
            UpgradeWorkspaceResponse retVal = ((WorkspaceHelperServiceSoap)(this)).UpgradeWorkspace(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpgradeWorkspaceResponse> WorkspaceHelperServiceSoap.UpgradeWorkspaceAsync(UpgradeWorkspaceRequest request)
        {
            return base.Channel.UpgradeWorkspaceAsync(request);
        }

        public System.Threading.Tasks.Task<UpgradeWorkspaceResponse> UpgradeWorkspaceAsync(UserCredentials UserCredentials, int WorkspaceID, int WorkspaceType, int UserQuantity)
        {
            UpgradeWorkspaceRequest inValue = new UpgradeWorkspaceRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.WorkspaceType = WorkspaceType;
            inValue.UserQuantity = UserQuantity;
            return ((WorkspaceHelperServiceSoap)(this)).UpgradeWorkspaceAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetWorkspaceSnapshotsByIDResponse WorkspaceHelperServiceSoap.GetWorkspaceSnapshotsByID(GetWorkspaceSnapshotsByIDRequest request)
        {
            return base.Channel.GetWorkspaceSnapshotsByID(request);
        }

        public SnapshotModel[] GetWorkspaceSnapshotsByID(UserCredentials UserCredentials, int WorkspaceID)
        {
            GetWorkspaceSnapshotsByIDRequest inValue = new GetWorkspaceSnapshotsByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            GetWorkspaceSnapshotsByIDResponse retVal = ((WorkspaceHelperServiceSoap)(this)).GetWorkspaceSnapshotsByID(inValue);
            return retVal.GetWorkspaceSnapshotsByIDResult;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetWorkspaceSnapshotsByIDResponse> WorkspaceHelperServiceSoap.GetWorkspaceSnapshotsByIDAsync(GetWorkspaceSnapshotsByIDRequest request)
        {
            return base.Channel.GetWorkspaceSnapshotsByIDAsync(request);
        }

        public System.Threading.Tasks.Task<GetWorkspaceSnapshotsByIDResponse> GetWorkspaceSnapshotsByIDAsync(UserCredentials UserCredentials, int WorkspaceID)
        {
            GetWorkspaceSnapshotsByIDRequest inValue = new GetWorkspaceSnapshotsByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((WorkspaceHelperServiceSoap)(this)).GetWorkspaceSnapshotsByIDAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateWorkspaceSnapshotResponse WorkspaceHelperServiceSoap.CreateWorkspaceSnapshot(CreateWorkspaceSnapshotRequest request)
        {
            return base.Channel.CreateWorkspaceSnapshot(request);
        }

        public void CreateWorkspaceSnapshot(UserCredentials UserCredentials, int WorkspaceID, string Name)
        {
            CreateWorkspaceSnapshotRequest inValue = new CreateWorkspaceSnapshotRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.Name = Name;
            CreateWorkspaceSnapshotResponse retVal = ((WorkspaceHelperServiceSoap)(this)).CreateWorkspaceSnapshot(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateWorkspaceSnapshotResponse> WorkspaceHelperServiceSoap.CreateWorkspaceSnapshotAsync(CreateWorkspaceSnapshotRequest request)
        {
            return base.Channel.CreateWorkspaceSnapshotAsync(request);
        }

        public System.Threading.Tasks.Task<CreateWorkspaceSnapshotResponse> CreateWorkspaceSnapshotAsync(UserCredentials UserCredentials, int WorkspaceID, string Name)
        {
            CreateWorkspaceSnapshotRequest inValue = new CreateWorkspaceSnapshotRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.Name = Name;
            return ((WorkspaceHelperServiceSoap)(this)).CreateWorkspaceSnapshotAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteWorkspaceSnapshotByIDResponse WorkspaceHelperServiceSoap.DeleteWorkspaceSnapshotByID(DeleteWorkspaceSnapshotByIDRequest request)
        {
            return base.Channel.DeleteWorkspaceSnapshotByID(request);
        }

        public void DeleteWorkspaceSnapshotByID(UserCredentials UserCredentials, int WorkspaceID, int BackupID)
        {
            DeleteWorkspaceSnapshotByIDRequest inValue = new DeleteWorkspaceSnapshotByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.BackupID = BackupID;
            DeleteWorkspaceSnapshotByIDResponse retVal = ((WorkspaceHelperServiceSoap)(this)).DeleteWorkspaceSnapshotByID(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteWorkspaceSnapshotByIDResponse> WorkspaceHelperServiceSoap.DeleteWorkspaceSnapshotByIDAsync(DeleteWorkspaceSnapshotByIDRequest request)
        {
            return base.Channel.DeleteWorkspaceSnapshotByIDAsync(request);
        }

        public System.Threading.Tasks.Task<DeleteWorkspaceSnapshotByIDResponse> DeleteWorkspaceSnapshotByIDAsync(UserCredentials UserCredentials, int WorkspaceID, int BackupID)
        {
            DeleteWorkspaceSnapshotByIDRequest inValue = new DeleteWorkspaceSnapshotByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.BackupID = BackupID;
            return ((WorkspaceHelperServiceSoap)(this)).DeleteWorkspaceSnapshotByIDAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RestoreWorkspaceSnapshotByIDResponse WorkspaceHelperServiceSoap.RestoreWorkspaceSnapshotByID(RestoreWorkspaceSnapshotByIDRequest request)
        {
            return base.Channel.RestoreWorkspaceSnapshotByID(request);
        }

        public void RestoreWorkspaceSnapshotByID(UserCredentials UserCredentials, int WorkspaceID, int BackupID)
        {
            RestoreWorkspaceSnapshotByIDRequest inValue = new RestoreWorkspaceSnapshotByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.BackupID = BackupID;
            RestoreWorkspaceSnapshotByIDResponse retVal = ((WorkspaceHelperServiceSoap)(this)).RestoreWorkspaceSnapshotByID(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RestoreWorkspaceSnapshotByIDResponse> WorkspaceHelperServiceSoap.RestoreWorkspaceSnapshotByIDAsync(RestoreWorkspaceSnapshotByIDRequest request)
        {
            return base.Channel.RestoreWorkspaceSnapshotByIDAsync(request);
        }

        public System.Threading.Tasks.Task<RestoreWorkspaceSnapshotByIDResponse> RestoreWorkspaceSnapshotByIDAsync(UserCredentials UserCredentials, int WorkspaceID, int BackupID)
        {
            RestoreWorkspaceSnapshotByIDRequest inValue = new RestoreWorkspaceSnapshotByIDRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            inValue.BackupID = BackupID;
            return ((WorkspaceHelperServiceSoap)(this)).RestoreWorkspaceSnapshotByIDAsync(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncAllUsersFromWorspaceToWebDBResponse WorkspaceHelperServiceSoap.SyncAllUsersFromWorspaceToWebDB(SyncAllUsersFromWorspaceToWebDBRequest request)
        {
            return base.Channel.SyncAllUsersFromWorspaceToWebDB(request);
        }

        public void SyncAllUsersFromWorspaceToWebDB(UserCredentials UserCredentials, int WorkspaceID)
        {
            SyncAllUsersFromWorspaceToWebDBRequest inValue = new SyncAllUsersFromWorspaceToWebDBRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            SyncAllUsersFromWorspaceToWebDBResponse retVal = ((WorkspaceHelperServiceSoap)(this)).SyncAllUsersFromWorspaceToWebDB(inValue);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SyncAllUsersFromWorspaceToWebDBResponse> WorkspaceHelperServiceSoap.SyncAllUsersFromWorspaceToWebDBAsync(SyncAllUsersFromWorspaceToWebDBRequest request)
        {
            return base.Channel.SyncAllUsersFromWorspaceToWebDBAsync(request);
        }

        public System.Threading.Tasks.Task<SyncAllUsersFromWorspaceToWebDBResponse> SyncAllUsersFromWorspaceToWebDBAsync(UserCredentials UserCredentials, int WorkspaceID)
        {
            SyncAllUsersFromWorspaceToWebDBRequest inValue = new SyncAllUsersFromWorspaceToWebDBRequest();
            inValue.UserCredentials = UserCredentials;
            inValue.WorkspaceID = WorkspaceID;
            return ((WorkspaceHelperServiceSoap)(this)).SyncAllUsersFromWorspaceToWebDBAsync(inValue);
        }
    }
}
