/*
 * Defines feature options of four value kinds: boolean, double, integer and string. Each option
 * has public and beta defaults, a description and a related option name. Every wrapper converts
 * the TStateOfFeature value to int, forwards all other arguments unchanged and returns the
 * interface member's boolean result.
 */
namespace DXP;

public static class IInternalOptionsHelper
{
    extension(IInternalOptions internaloptionsIntf)
    {
        public bool DefineFeatureBoolean(string argServerName, string argName, TStateOfFeature argstate, bool argPublicDefaultValue, bool argBetaDefaultValue, string argDescription, string argRelatedOption)
        {
            // The feature state crosses as its integer value, with no check that it names a
            // defined TStateOfFeature member.
            var i = (int)argstate;
            return internaloptionsIntf.DefineFeatureBoolean(argServerName, argName, i, argPublicDefaultValue, argBetaDefaultValue, argDescription, argRelatedOption);
        }

        public bool DefineFeatureDouble(string argServerName, string argName, TStateOfFeature argstate, double argPublicDefaultValue, double argBetaDefaultValue, string argDescription, string argRelatedOption)
        {
            var i = (int)argstate;
            return internaloptionsIntf.DefineFeatureDouble(argServerName, argName, i, argPublicDefaultValue, argBetaDefaultValue, argDescription, argRelatedOption);
        }

        public bool DefineFeatureInteger(string argServerName, string argName, TStateOfFeature argstate, int argPublicDefaultValue, int argBetaDefaultValue, string argDescription, string argRelatedOption, int argMinValue, int argMaxValue)
        {
            // Only the integer kind carries minimum and maximum bounds. They are forwarded as
            // given, with no check here that the minimum is below the maximum or that the defaults
            // lie between them.
            var i = (int)argstate;
            return internaloptionsIntf.DefineFeatureInteger(argServerName, argName, i, argPublicDefaultValue, argBetaDefaultValue, argDescription, argRelatedOption, argMinValue, argMaxValue);
        }

        public bool DefineFeatureString(string argServerName, string argName, TStateOfFeature argstate, string argPublicDefaultValue, string argBetaDefaultValue, string argDescription, string argRelatedOption)
        {
            var i = (int)argstate;
            return internaloptionsIntf.DefineFeatureString(argServerName, argName, i, argPublicDefaultValue, argBetaDefaultValue, argDescription, argRelatedOption);
        }
    }
}
