/*
 * Looks up a single component in a vault with a boolean search in which every clause must hold:
 * component content type, latest revision, and either an exact match on a named parameter or a
 * wildcard match on DynamicData. FindVaultComponentByParameter assembles the query from the
 * AddCondition helpers, runs it through ExecuteVaultRequest with a page size of one in score
 * order, checks the outcome and wraps the first item in a VaultComponentWrapper. Failures of the
 * search itself throw InvalidOperationException, while an empty result or a hit without the
 * requested parameter returns null.
 */
using System;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Platform.Services;
using DXP;
using EDP;
using static Melnotro.Designer.Mechatronic.VaultUtils.EncodingUtils;

namespace Melnotro.Designer.Mechatronic.Platform
{
    public static class VaultComponentSearchHelper
    {
        const string ParamSuffix = "C623975962814A5FAAD7FA1CD85DA0DB";
        private static void AddCondition_ComponentsOnly(IEDM_SearchConditionBooleanQuery condition)
        {
            var newCondition = condition.AddItem();
            newCondition.SetOccur(TEDM_SearchConditionOccur.eMust);
            var term = newCondition.CreateStrictCondition().GetTerm();
            term.SetField($"ContentTypeGUID{ParamSuffix}");
            term.SetValue("CB3C11C4-E317-11DF-B822-12313F0024A2");
        }

        private static void AddCondition_LatestOnly(IEDM_SearchConditionBooleanQuery condition)
        {
            var newCondition = condition.AddItem();
            newCondition.SetOccur(TEDM_SearchConditionOccur.eMust);
            var term = newCondition.CreateStrictCondition().GetTerm();
            term.SetField(EncodeVaultParameterName("LatestRevision"));
            term.SetValue("1");
        }

        private static void AddCondition_SuitableStates(IEDM_SearchConditionBooleanQuery condition)
        {
        }

        private static void AddCondition_ParamValue(IEDM_SearchConditionBooleanQuery condition, string paramName, string paramValue)
        {
            var newCondition = condition.AddItem();
            newCondition.SetOccur(TEDM_SearchConditionOccur.eMust);
            var term = newCondition.CreateStrictCondition().GetTerm();
            term.SetField(EncodeVaultParameterName(paramName));
            term.SetValue(paramValue);
        }

        private static void AddCondition_DynamicValue(IEDM_SearchConditionBooleanQuery condition, string paramValue)
        {
            var newCondition = condition.AddItem();
            newCondition.SetOccur(TEDM_SearchConditionOccur.eMust);
            // This uses a wildcard condition rather than a strict one, so paramValue is matched as
            // a pattern against the DynamicData field.
            var term = newCondition.CreateWildcardCondition().GetTerm();
            term.SetField(EncodeVaultParameterName("DynamicData"));
            term.SetValue(paramValue);
        }

        private static IEDM_RawSearchResult ExecuteVaultRequest(IEDMS_Vault vault, IEDM_RawSearchOptions searchOptions)
        {
            // The flag set holds one default flag value, and the two trailing arguments are passed
            // as null. A null raw result throws instead of being returned.
            var searchResult = IEDMS_VaultHelper.RawSearchVault(vault, searchOptions, new TEDMS_VaultFlagSet(new[] { default(TEDMS_VaultFlag) }), null, null);
            if (searchResult == null)
                throw new InvalidOperationException("Invalid Search result");

            return searchResult.GetResult();
        }

        public static VaultComponentWrapper FindVaultComponentByParameter(this IEDMS_Vault vault, string paramName, string paramValue)
        {
            // An empty value or a null vault returns null before any search is built.
            if (string.IsNullOrEmpty(paramValue) || vault == null)
                return null;

            var searchOptions = EDP.Utils.CreateEDMS_RawSearchOptions();
            // Only one item is requested, the top one in score order, so at most the first hit is
            // examined below.
            searchOptions.SetPageSize(1);
            searchOptions.SetSearchOrder("<score>");

            var condition = searchOptions.CreateBooleanCondition();

            AddCondition_ComponentsOnly(condition);
            AddCondition_LatestOnly(condition);
            AddCondition_SuitableStates(condition);

            // An empty paramName switches from an exact parameter match to a wildcard match of
            // paramValue on DynamicData.
            if (!string.IsNullOrEmpty(paramName))
                AddCondition_ParamValue(condition, paramName, paramValue);
            else
                AddCondition_DynamicValue(condition, paramValue);

            var result = ExecuteVaultRequest(vault, searchOptions);
            if (result == null)
                throw new InvalidOperationException("The search results aren't accessible");
            
            if (!result.GetSuccess())
                throw new InvalidOperationException("Search component by \"" + paramName + "\"= \"" + paramValue + "\" failed. " + result.GetMessage());

            // Zero returned items means no match and gives null rather than an error.
            if (result.GetSearchItemCount() == 0)
                return null;

            var hits = result.GetTotalHits();

            var item = result.GetSearchItem(0);
            if (item.GetObjectClass() != TEDM_ObjectClass.eObjectClass_Item)
                throw new InvalidOperationException("The wrong item found");            

            // When a parameter name is given, the hit is accepted only if it carries the parameter
            // directly or as a typed parameter of the fixed type GUID.
            if (!string.IsNullOrEmpty(paramName) && !item.ParameterExists(paramName) && !item.TypedParameterExists(paramName, "4884412E-AAD1-4E69-922A-23C1C75250B1"))
                return null;

            return new VaultComponentWrapper(vault, item);
        }
    }
}
