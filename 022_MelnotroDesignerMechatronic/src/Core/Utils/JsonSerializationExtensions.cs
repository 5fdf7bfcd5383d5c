using Newtonsoft.Json;

namespace Melnotro.Designer.Mechatronic.Core.Utils
{
    public static class JsonSerializationExtensions
    {
        /// <summary>The object as JSON text (Newtonsoft defaults), as the upload metadata is posted.</summary>
        public static string SerializeJson(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
