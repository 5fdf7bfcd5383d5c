/*
 * Binds one mesh to the shader, optional atlas and optional texture it is drawn with, and draws it
 * after making sure its GPU buffers exist.
 */
using SharpDX.Direct3D11;
using DirectXHelper.AtlasMaker;
using DirectXHelper.Utils;
using Filter = SharpDX.Direct3D11.Filter;

namespace DirectXHelper.Meshes;

public class MeshHelper
{
    private DXHelper dxhelper;
    public ShaderHelper Shader { get; private set; }
    public Atlas Atlas { get; private set; }
    public Texture2D Texture { get; private set; }
    public BaseMesh Mesh { get; private set; }
    /// <summary>
    /// When true, Dispose also disposes the texture; the atlas is never disposed here.
    /// </summary>
    public bool OwnsTexture { get; private set; }

    public MeshHelper(DXHelper dxhelper, ShaderHelper shader, Atlas atlas, BaseMesh mesh)
    {
        this.dxhelper = dxhelper;
        Shader = shader;
        Atlas = atlas;
        Mesh = mesh;
    }

    public void SetTexture(Texture2D texture, bool takeOwnership)
    {
        Texture = texture;
        OwnsTexture = takeOwnership;
    }

    public void SetAtlas(Atlas atlas)
    {
        Atlas = atlas;
    }

    public void Draw()
    {
        // Buffers are built on the first draw; later calls return at once because the mesh is
        // closed.
        FinalizateMeshes();
        if (Mesh.GetIndexCount() == 0)
        {
            return;
        }
        Shader.Set();
        if (Atlas != null)
        {
            Shader.SetSampler(Atlas.Texture, Filter.MinMagMipLinear);
        }

        // If both an atlas and a texture are set, the texture is bound after the atlas.
        if (Texture != null)
        {
            Shader.SetSampler(Texture, Filter.MinMagMipLinear);
        }
        dxhelper.BlendHelper.SetState(BlendHelper.State.NORMAL);
        Mesh.Draw();
    }

    public void FinalizateMeshes()
    {
        Mesh.PrepareBuffers();
    }

    public void Dispose()
    {
        Mesh.Dispose();
        if (OwnsTexture)
        {
            Texture?.Dispose();
            Texture = null;
        }
    }
}
