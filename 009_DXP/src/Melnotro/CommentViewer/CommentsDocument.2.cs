/*
 * Document type for the comments server. Creating its view and populating it are both left
 * entirely to the base server document behaviour.
 */
namespace Melnotro.CommentViewer
{
    public class CommentsDocument : DXP.BaseServerDocument
    {
        public CommentsDocument(DXP.ServerModule argOwner, string argKind, string argFileName)
            : base(argOwner, argKind, argFileName)
        {
        }

        public override DXP.IServerDocumentView CreateServerDocumentViewSpecialized()
        {
            return base.CreateServerDocumentViewSpecialized();
        }

        public override void PopulateSpecialized()
        {
            base.PopulateSpecialized();
        }
    }
}
