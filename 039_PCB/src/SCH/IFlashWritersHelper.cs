/*
 * Extension methods manage an IFlashWriters collection with typed IFlashWriter values. Adding and
 * selecting pass the writer on as an object reference. GetFlashWriter and GetSelectedFlashWriter
 * narrow the returned object with as, so either gives null when the collection returns nothing or
 * something other than an IFlashWriter.
 */
namespace SCH
{
    /// <summary>
    /// GLOBALHELPERSTART
    /// </summary>
    public static class IFlashWritersHelper
    {
        public static void AddFlashWriter(this IFlashWriters flashwritersIntf, IFlashWriter argFlashWriter)
        {
            object _argFlashWriter = (object)argFlashWriter;
            flashwritersIntf.AddFlashWriter(_argFlashWriter);
        }

        public static IFlashWriter GetFlashWriter(this IFlashWriters flashwritersIntf, System.Int32 argnIndex)
        {
            object obj = flashwritersIntf.Internal_GetFlashWriter(argnIndex);
            return obj as IFlashWriter;
        }

        public static void SelectFlashWriter(this IFlashWriters flashwritersIntf, IFlashWriter argFlashWriter)
        {
            object _argFlashWriter = (object)argFlashWriter;
            flashwritersIntf.SelectFlashWriter(_argFlashWriter);
        }

        public static IFlashWriter GetSelectedFlashWriter(this IFlashWriters flashwritersIntf)
        {
            object obj = flashwritersIntf.Internal_GetSelectedFlashWriter();
            return obj as IFlashWriter;
        }
    }
    /// <summary>
    /// GLOBALHELPEREND
    /// </summary>
}
