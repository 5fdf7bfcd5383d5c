/*
 * Exposes the grid, background and foreground colours of IDocumentOptions as get/set extension
 * pairs. Colours are plain ints in both directions, so the (int) casts are identity conversions.
 * No range or format check is made on the values.
 */
namespace SCH
{
    public static class IDocumentOptionsHelper
    {
        /// <summary>
        /// Each getter reads through an Internal_ member, while its setter calls a same-named
        /// member that takes the int.
        /// </summary>
        public static int GetProperty_GridColor(this IDocumentOptions documentoptionsIntf)
        {
            int dispatchResult = documentoptionsIntf.Internal_GetProperty_GridColor();
            return (int)dispatchResult;
        }

        public static int GetProperty_BackgroundColor(this IDocumentOptions documentoptionsIntf)
        {
            int dispatchResult = documentoptionsIntf.Internal_GetProperty_BackgroundColor();
            return (int)dispatchResult;
        }

        public static int GetProperty_ForegroundColor(this IDocumentOptions documentoptionsIntf)
        {
            int dispatchResult = documentoptionsIntf.Internal_GetProperty_ForegroundColor();
            return (int)dispatchResult;
        }

        /// <summary>
        /// The value is handed over unchanged, so what is stored is what IDocumentOptions accepts.
        /// </summary>
        public static void SetProperty_GridColor(this IDocumentOptions documentoptionsIntf, int argValue)
        {
            int argValue_COM = (int)argValue;
            documentoptionsIntf.SetProperty_GridColor(argValue_COM);
        }

        public static void SetProperty_BackgroundColor(this IDocumentOptions documentoptionsIntf, int argValue)
        {
            int argValue_COM = (int)argValue;
            documentoptionsIntf.SetProperty_BackgroundColor(argValue_COM);
        }

        public static void SetProperty_ForegroundColor(this IDocumentOptions documentoptionsIntf, int argValue)
        {
            int argValue_COM = (int)argValue;
            documentoptionsIntf.SetProperty_ForegroundColor(argValue_COM);
        }
    }
}
