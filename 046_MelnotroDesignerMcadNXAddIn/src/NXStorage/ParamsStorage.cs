/*
 * Static extension methods read and write NX user attributes on any object that is an NXObject,
 * where each attribute is addressed by a category (the attribute set name) and a title, together
 * with the title constants the add-in uses for components, features, layers, images and project
 * data. Each getter fetches the object's attributes with GetUserAttributes and takes the first one
 * whose category and title match. Each setter builds an AttributeInformation and hands it to
 * SetUserAttribute with Update.Option.Later. Dates are kept as strings in one invariant format,
 * and Time-typed attributes are still read and are replaced on write. Every method except
 * HasStringParameter and GetAllParameters throws when the entity is not an NXObject.
 */
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using NXOpen;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Melnotro.Designer.Mcad.NXAddIn.NXStorage
{
    public static class ParamsStorage
    {

        /// <summary>
        /// Backs ComponentParameterDesignator, FeatureParameterDesignator and
        /// LayerParameterDesignator, so all three use the same title and are told apart only by the
        /// category they are stored under.
        /// </summary>
        private static string DesignatorParamNAME = "Designator";
        private static string IdParamNAME = "Id";

        /// <summary>
        /// Used both to write and to parse string dates, so any change here makes strings already
        /// stored fail TryParseExact, and they then read back as DateTime.MinValue.
        /// </summary>
        private const string DateTimeFormatString = "yyyy-MM-dd/HH::mm::ss";

        public const string CollaborationStorageNAME = "Melnotro_NX_CollaborationAttribSet";

        public const string ProjectParamatersNAME = "Melnotro_Project_Paramaters";

        public const string RegionName = "RegionName";

        public const string RegionType = "RegionType";

        public const string RegionTypeFlex = "Flex";

        public const string RegionTypeRigid = "Rigid";

        public const string FeatureForRegion = "ForRegion";

        public const string RegionBoardLayers = "RegionBoardLayers";

        public const string TeamcenterFolder = "TeamcenterFolder";

        public static string ProjectParameterVaultGuid => "altVaultGuid";

        public static string ProjectParameterManagedProjectGuid => "altProjectGuid";

        public static string ProjectParameterManagedProjectType => "altProjectType";

        public static string ProjectParameterManagedProjectName => "altProjectName";

        public static string ProjectParameterLastAcknowledgement => "lastAcknowledgement";

        public static string ProjectParameterVariantId => "altProjectVariantId";

        public static string ProjectParameterVariantName => "altProjectVariantName";

        public static string ProjectParameterEnclosureBodies => "altProjectEnclosureBodies";

        public static string ProjectParameterRouteToolPathCutouts => "altProjectRouteToolPathCutouts";

        public static string ProjectParameterMultiboardProjectId => "altMultiboardProjectId";

        public static string ComponentParameterType => "ComponentType";

        /// <summary>
        /// The multiboard object a placed board component is (IMbaObject.UID, by which the multiboard change detection
        /// pairs the assembly's parts with the other side's); the Creo add-in names it MbaObjectUID as well.
        /// </summary>
        public static string ComponentParameterMbaObjectUid => "MbaObjectUID";

        /// <summary>
        /// Same title as the feature and layer designators; reads and writes must pass the category
        /// that matches the object kind.
        /// </summary>
        public static string ComponentParameterDesignator => DesignatorParamNAME;

        public static string ComponentParameterIsMarkedAsAssociatedByCCID => "IsMarkedAsAssociatedByCCID";

        public static string ComponentTypeParameterId => IdParamNAME;

        public static string ComponentTypeParameterItemGuid => "ItemGuid";

        public static string ComponentTypeParameterRevisionGuid => "RevisionGuid";

        public static string ComponentTypeParameterDisplayName => "ModelDisplayName";

        public static string ComponentTypeParameterPartName => "ModelPartName";

        public static string ComponentTypeParameterIdOnServer => "ModelIdOnServer";

        public static string ComponentTypeParameterFileHash => "ModelFileHash";

        public static string ComponentTypeParameterFilePath => "ModelFilePath";

        public static string ComponentTypeParameterIsFallback => "ModelIsFallback";

        public static string ComponentTypeParameterIsMbaPartBody => "IsMbaPartBody";

        public static string ComponentVariantParameter => "ComponentVariantParameter";

        public static string FeatureParameterType => "FeatureType";

        public static string BoardContainsSolderThickness => "BoardIncludesSolderThickness";

        public static string FeatureParameterDesignator => DesignatorParamNAME;

        public static string FeatureParameterAssociatedDesignator => "AssociatedComponentDesignator";

        public static string FeatureParameterHoleOriginalDesignator => "HoleOriginalDesignator";

        public static string FeatureParameterHoleUniqueId => "HoleUniqueId";

        public static string FeatureParameterIsPlated => "IsPlated";

        public static string ConstraintParameterIsBottom => "IsBottom";

        public static string LayerParameterPlatformLayerId => "PlatformLayerId";

        public static string LayerParameterThickness => "Thickness";

        public static string LayerParameterDesignator => DesignatorParamNAME;

        public static string LayerIndexes => "LayerIndexes";

        public static string LayerParameterIsTrueCopper => "IsTrueCopper";

        public static string LayerParameterName => "LayerName";

        public static string LayerParameterCopperRegions => "CopperRegions";

        public static string LayerParameterZOffset => "ZOffset";

        public static string LayerParameterColor => "LayerColor";

        public static string LayerParameterOpacity => "LayerOpacity";
        
        /// <summary>
        /// Image attributes reuse the component type model titles, so an image record and a model
        /// record have the same field names and are separated only by category.
        /// </summary>
        public static string ImageParameterDisplayName => ComponentTypeParameterDisplayName;
        public static string ImageParameterPartName => ComponentTypeParameterPartName;
        public static string ImageParameterIdOnServer => ComponentTypeParameterIdOnServer;
        public static string ImageParameterFileHash => ComponentTypeParameterFileHash;
        public static string ImageParameterFilePath => ComponentTypeParameterFilePath;
        public static string DecalTopName => "TopDecalImage";
        public static string DecalBottomName => "BottomDecalImage";
        public static string DecalIsTop => "IsTopDecal";
        public static string BodyShapeHeight => "BodyShapeHeight";
        public static string BodyShape => "BodyShape";
        public static string CopperLayer => "CopperLayer";
        public static string InterLayer => "InterLayerCopper";
        
        /// <summary>
        /// Unlike the other accessors this returns false instead of throwing for a non-NXObject,
        /// and it ignores category, checking only for a String attribute with this title.
        /// </summary>
        public static bool HasStringParameter<T>(this T entity, string paramName)
        {
            var obj = entity as NXObject;
            if (obj is null)
            {
                return false;
            }
            return obj.HasUserAttribute(paramName, NXObject.AttributeType.String, -1);
        }

        /// <summary>
        /// Returns the string value by title, or by title alias when allowalias is set and the
        /// title lookup gave nothing; a missing attribute gives null, not an exception.
        /// </summary>
        public static string GetParameter<T>(this T entity, string attSetName, string paramName, bool allowalias = false)
        {
            using var scopes = new ScopesLogger(MechatronicAddIn.ErrorHandlingService, false);
            var obj = entity as NXObject;
            if (obj == null)
            {
                throw new Exception("Failed to create AttributeSet!");
            }
            var attributes = obj.GetUserAttributes();
            // AttributeInformation is a struct, so FirstOrDefault yields the default value when
            // nothing matches; its StringValue is then null, which the IsNullOrEmpty check treats
            // the same as an empty string.
            var User =  attributes.FirstOrDefault(a => a.Category == attSetName && a.Title == paramName);
            if (string.IsNullOrEmpty(User.StringValue) && allowalias)
            {
                // This replaces the first result even when the alias lookup also finds nothing, so
                // the method then returns null.
                User = attributes.FirstOrDefault(a => a.Category == attSetName && a.TitleAlias == paramName);
                if (string.IsNullOrEmpty(User.StringValue))
                {

                    // Only reached when both lookups come up empty; the dump of every attribute on
                    // the object helps show which category or title was expected.
                    scopes.Debug("Object has no value for parameter " + paramName + " in category " + attSetName);
                    scopes.Debug("Existing values are:");
                    foreach (var attr in attributes)
                    {
                        // Builds one letter per set flag in a fixed order, so an attribute that is
                        // locked and inherited is logged as "LI".
                        StringBuilder sb = new StringBuilder();
                        if (attr.Unset)
                            sb.Append("U");
                        if (attr.Required)
                            sb.Append("R");
                        if (attr.PdmBased)
                            sb.Append("P");
                        if (attr.Locked)
                            sb.Append("L");
                        if (attr.NotSaved)
                            sb.Append("N");
                        if (attr.Inherited)
                            sb.Append("I");
                        if (attr.IsOverride)
                            sb.Append("O");
                        if (attr.OwnedBySystem)
                            sb.Append("S");

                        string expression = "Expression: ";
                        if (attr.Expression != null)
                            expression += attr.Expression.ExpressionString;
                        
                        scopes.Debug($"{attr.Category}::{attr.Title}/{attr.TitleAlias} of type {attr.Type} with string value {attr.StringValue} flags: {sb.ToString()} {expression}");
                    }
                }
            }
            return User.StringValue;
        }

        /// <summary>
        /// Collects every attribute in the category into a title-to-string map; non-string
        /// attributes are included with whatever StringValue NX reports for them.
        /// </summary>
        public static Dictionary<string, string> GetAllParameters(this NXObject nxobject, string attSetName)
        {
            var dict = new Dictionary<string, string>();
            var objectAttributes = nxobject.GetUserAttributes();
            // Category matching is exact and case-sensitive, the same as the == comparisons used
            // by the single-value getters.
            var attributes = objectAttributes.Where(a => a.Category.Equals(attSetName)).ToArray();
            foreach (var att in attributes)
            {
                // Dictionary.Add throws ArgumentException if two attributes in the category share
                // a title, such as the same title held with two different types.
                dict.Add(att.Title, att.StringValue);
            }

            return dict;
        }

        public static void SetParameter<T>(this T entity, string attSetName, string paramName, string value)
        {
            var obj = entity as NXObject;
            if (obj == null)
            {
                throw new Exception("Failed to create AttributeSet!");
            }

            // Always writes the String type with IsOverride false; setting a title already held in
            // this category replaces its value rather than adding a second entry.
            var attInfos = new NXObject.AttributeInformation() { Category = attSetName, Title = paramName, Type = NXObject.AttributeType.String, StringValue = value, IsOverride = false };
            obj.SetUserAttribute(attInfos, Update.Option.Later);
        }

        public static bool GetBooleanParameter<T>(this T entity, string attSetName, string paramName)
        {
            var obj = entity as NXObject;
            if (obj is null)
            {
                throw new Exception("Failed to create AttributeSet!");
            }
            // A missing attribute gives the default struct, so this returns false, the same as an
            // attribute that is stored as false.
            var isTrueCopper = obj.GetUserAttributes().FirstOrDefault(a => a.Category == attSetName && a.Title == paramName);
            return isTrueCopper.BooleanValue;
        }

        public static void SetBooleanParameter<T>(this T entity, string attSetName, string paramName, bool value)
        {
            var obj = entity as NXObject;
            if (obj is null)
            {
                throw new Exception("Failed to create AttributeSet!");
            }
            var attrInfo = new NXObject.AttributeInformation() { Category = attSetName, Title = paramName, Type = NXObject.AttributeType.Boolean, BooleanValue = value, IsOverride = false };
            obj.SetUserAttribute(attrInfo, Update.Option.Later);
        }

        /// <summary>
        /// Returns DateTime.MinValue when the attribute is missing, has another type, or fails to
        /// parse.
        /// </summary>
        public static DateTime GetDateTimeParameter<T>(this T entity, string attSetName, string paramName)
        {
            var obj = entity as NXObject;
            if (obj == null)
            {
                throw new Exception("Failed to create AttributeSet!");
            }
            var attInfo = obj.GetUserAttributes().FirstOrDefault(a => a.Category == attSetName && a.Title == paramName);
            var dateTime = DateTime.MinValue;
            // Time attributes are parsed with the current culture and shifted to UTC, while string
            // attributes are parsed exactly as stored with no time zone shift, so the two paths
            // can differ by the local UTC offset for the same wall-clock text.
            if (attInfo.Type == NXObject.AttributeType.Time)
            {
                DateTime.TryParse(attInfo.TimeValue, out dateTime);
                dateTime = TimeZone.CurrentTimeZone.ToUniversalTime(dateTime);
            }
            else if (attInfo.Type == NXObject.AttributeType.String)
            {
                // On failure TryParseExact sets dateTime to MinValue. On success the Kind is
                // Unspecified because DateTimeStyles.None is used.
                DateTime.TryParseExact(attInfo.StringValue, DateTimeFormatString, CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime);
            }
            return dateTime;
        }

        public static void SetDateTimeParameter<T>(this T entity, string attSetName, string paramName, DateTime value)
        {
            var obj = entity as NXObject;
            if (obj == null)
            {
                throw new Exception("Failed to create AttributeSet!");
            }
            // Looks up the current attribute first so that an older Time-typed value with this
            // title can be removed before the string form is written.
            var existingParameter = obj.GetUserAttributes().FirstOrDefault(a => a.Category == attSetName && a.Title == paramName);
            if (existingParameter.Type == NXObject.AttributeType.Time)
            {
                // Deletion is by type and title only, not category, and runs with
                // Update.Option.Now so it takes effect before the deferred set below.
                obj.DeleteUserAttribute(NXObject.AttributeType.Time, paramName, true, Update.Option.Now);
            }
            // The value is formatted as it is given, without conversion to UTC, so it reads back
            // through the string branch with the same clock value but without its Kind.
            var attr = new NXObject.AttributeInformation() { Category = attSetName, Title = paramName, Type = NXObject.AttributeType.String, StringValue = value.ToString(DateTimeFormatString, CultureInfo.InvariantCulture) };
            obj.SetUserAttribute(attr, Update.Option.Later);
        }

        /// <summary>
        /// The nullable return never carries null here: RealValue is read from the matched struct,
        /// so a missing attribute yields 0.
        /// </summary>
        public static double? GetDoubleParameter<T>(this T entity, string attSetName, string paramName)
        {
            var obj = entity as NXObject;
            if (obj == null)
            {
                throw new Exception("Failed to create AttributeSet!");
            }
            var attributes = obj.GetUserAttributes();
            var doubleValue = attributes.FirstOrDefault(a => a.Category == attSetName && a.Title == paramName);
            return doubleValue.RealValue;
        }

        public static void SetDoubleParameter<T>(this T entity, string attSetName, string paramName, double value)
        {
            var obj = entity as NXObject;
            if (obj == null)
            {
                throw new Exception("Failed to create AttributeSet!");
            }
            var attInfo = new NXObject.AttributeInformation() { Category = attSetName, Title = paramName, Type = NXObject.AttributeType.Real, RealValue = value };
            obj.SetUserAttribute(attInfo, Update.Option.Later);
        }

        /// <summary>
        /// The NXObject constraint means the cast cannot fail, so the null check only catches a
        /// null entity.
        /// </summary>
        public static int? GetIntegerParameter<T>(this T entity, string attSetName, string paramName) where T : NXObject
        {
            NXObject obj = (NXObject)entity;

            if (obj == null)
            {
                throw new Exception("Failed to create AttributeSet!");
            }
            var intValue = obj.GetUserAttributes().FirstOrDefault(a => a.Category == attSetName && a.Title == paramName);
            // Comparing to the default struct is how a missing attribute is detected, which lets
            // this getter return null instead of 0.
            if (intValue.Equals(default(NXObject.AttributeInformation)))
            {
                return null;
            }
            return intValue.IntegerValue;
        }

        public static void SetIntegerParameter<T>(this T entity, string attSetName, string paramName, int value)
        {
            var obj = entity as NXObject;
            if (obj == null)
            {
                throw new Exception("Failed to create AttributeSet!");
            }
            var attInfo = new NXObject.AttributeInformation() { Category = attSetName, Title = paramName, Type = NXObject.AttributeType.Integer, IntegerValue = value };
            obj.SetUserAttribute(attInfo, Update.Option.Later);
        }

        /// <summary>
        /// Takes no category, so it removes the title from every attribute set on the object and
        /// for any attribute type.
        /// </summary>
        public static void ClearParameter<T>(this T entity, string attTitle)
        {
            var obj = entity as NXObject;
            if (obj == null)
            {
                throw new Exception("Failed to create AttributeSet!");
            }
            // bPrompt is true and the update is deferred, matching the other setters.
            obj.DeleteUserAttribute(NXObject.AttributeType.Any, attTitle, bPrompt: true, Update.Option.Later);
        }
    }
}
