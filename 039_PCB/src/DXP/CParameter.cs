namespace DXP
{
    /// <summary>
    /// Holds one name/value pair. Trim removes leading and trailing white space.
    /// </summary>
    public class CParameter
    {
        //Wrapping around shell object pair (name,value) to perform Trim (until we realize why shell values are appended 
        //at index 0 null characters)
        private string paramName;
        private object paramValue;

        public CParameter(string argName, object argValue, bool argNeedTrimName)
        {
            // Trimming is optional here but always done in SetName. A null argName with
            // argNeedTrimName set throws.
            paramName = argNeedTrimName ? argName.Trim() : argName;
            paramValue = argValue;
        }

        public string GetName()
        {
            return paramName;
        }

        public void SetName(string argValue)
        {
            paramName = argValue.Trim();
        }

        public string GetValue()
        {
            // The value is kept untrimmed and trimmed on every read. A null paramValue makes
            // ToString throw.
            return paramValue.ToString().Trim();
        }

        public void SetValue(object argValue)
        {
            paramValue = argValue;
        }
    }
}
