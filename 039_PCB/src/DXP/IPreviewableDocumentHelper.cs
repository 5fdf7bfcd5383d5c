namespace DXP
{
    // TPreviewableDocumentHelper is a static class with all the methods with special marshalling 
    // in the IPreviewableDocument interface
    public static class IPreviewableDocumentHelper
    {

        // TPreviewableDocumentHelper - IPreviewableDocument methods with special marshalling
        // Methods with "record", "model" or "out" arguments or return types
        public static bool GenerateDocumentPreview(this IPreviewableDocument previewabledocumentIntf, DXP.IPreviewImage argPreviewImage)
        {
            // The preview image is handed over as object, and the bool result is unboxed with a
            // direct cast.
            object LocalArgPreviewImage = (DXP.IPreviewImage)argPreviewImage;
            bool Result = (bool)previewabledocumentIntf.GenerateDocumentPreview(LocalArgPreviewImage);
            return Result;

        }

    }

}
