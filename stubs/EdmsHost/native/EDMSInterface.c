/* Plain stand-in for the host's native library EDMSInterface.dll (the door to the workspace-server connection).
   The host stand-in hands its server manager (a COM IUnknown) to EDMS_SetServerManager; plug-ins ask for it with
   API_GetEDMS_DXPServerManager, which gives 0 and the manager, or E_FAIL while no server manager is set. */

static void *server_manager;

int EDMS_SetServerManager(void *unknown)
{
    server_manager = unknown;
    return 0;
}

int API_GetEDMS_DXPServerManager(void **unknown)
{
    *unknown = server_manager;
    return server_manager ? 0 : (int)0x80004005;
}
