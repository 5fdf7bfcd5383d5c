/*
 * Read-only access to named options, plus feature definitions with beta and development stage
 * checks. Values are read by name through typed readers for bool, double, integer and string, and
 * OptionExists tests for a name before it is read.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IInternalOptions
    {
        [DispId(4846)] bool ReadBoolean(string argValueName);
        [DispId(4847)] double ReadDouble(string argValueName);
        [DispId(4848)] int ReadInteger(string argValueName);
        [DispId(4849)] string ReadString(string argValueName);
        [DispId(5272)] bool OptionExists(string argValueName);
        [DispId(5904)] bool IsBetaFeaturesEnabled();
        [DispId(5905)] bool IsOptionInBetaStage(string argValueName);
        [DispId(5906)] bool InDevelopment(string argValueName);
        [DispId(5907)] bool IsDevFeaturesEnabled();
        /// <summary>
        /// Each DefineFeature variant takes a server name, feature name, integer state, separate
        /// public and beta default values, a description and a related option, and returns a bool.
        /// Only the integer variant also takes minimum and maximum bounds.
        /// </summary>
        [DispId(6098)][EditorBrowsable(EditorBrowsableState.Never)] bool DefineFeatureBoolean(string argServerName, string argName, int argstate, bool argPublicDefaultValue, bool argBetaDefaultValue, string argDescription, string argRelatedOption);
        [DispId(6092)][EditorBrowsable(EditorBrowsableState.Never)] bool DefineFeatureDouble(string argServerName, string argName, int argstate, double argPublicDefaultValue, double argBetaDefaultValue, string argDescription, string argRelatedOption);
        [DispId(6096)][EditorBrowsable(EditorBrowsableState.Never)] bool DefineFeatureInteger(string argServerName, string argName, int argstate, int argPublicDefaultValue, int argBetaDefaultValue, string argDescription, string argRelatedOption, int argMinValue, int argMaxValue);
        [DispId(6097)][EditorBrowsable(EditorBrowsableState.Never)] bool DefineFeatureString(string argServerName, string argName, int argstate, string argPublicDefaultValue, string argBetaDefaultValue, string argDescription, string argRelatedOption);
        /// <summary>
        /// Removes a feature by name alone, without the server name that the Define calls require.
        /// </summary>
        [DispId(6094)] void RemoveFeature(string argName);
    }
}
