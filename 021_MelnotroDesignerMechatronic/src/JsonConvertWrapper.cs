namespace Melnotro.Designer.Mechatronic
{
    /// <summary>
    /// Json.NET reads behind one name, for the server replies of the collaboration API.
    /// </summary>
    public static class JsonConvertWrapper
    {
        public static T DeserializeObject<T>(string json)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
        }

        public static string SerializeObject(object value)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(value);
        }
    }
}
