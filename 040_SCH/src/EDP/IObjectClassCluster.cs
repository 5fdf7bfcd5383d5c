/*
 * Exposes a named class whose members are grouped by an integer kind. Both the count and the
 * hidden indexed lookup take the kind first, so the caller counts and indexes within one kind at a
 * time.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IObjectClassCluster : IDMObject
    {
        [DispId(501545)]
        string DM_Name();

        [DispId(501546)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int DM_MemberCount(int argKind);

        [DispId(501547)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string DM_Members(int argKind, int argIndex);
    }
}
