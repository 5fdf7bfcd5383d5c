/*
 * Names the attribute-set parameter keys the add-in stores on Inventor objects, and provides typed
 * get and set helpers that read and write them. Every helper first calls GetOrCreateAttributeSet.
 * That method reads the entity's AttributeSets property by late-bound reflection and returns the
 * named set, adding it first when it is absent, so even reading a parameter can add an empty
 * attribute set to the object. The string, boolean, DateTime, double and integer helpers then hand
 * off to the matching AttributeSet methods, and throw when no set could be obtained;
 * ClearParameters does nothing in that case. The key properties hold no state and only return
 * fixed strings.
 */
using Inventor;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorStorage
{
    public static class ParamsStorage
    {
        /// <summary>
        /// Shared by ComponentParameterDesignator and LayerParameterDesignator, so both keys stay
        /// the same text. FeatureParameterDesignator spells "Designator" as its own literal, so
        /// editing this constant would split the feature key from the other two.
        /// </summary>
        private const string DesignatorParamNAME = "Designator";
        private const string IdParamNAME = "Id";

        /// <summary>
        /// Project-level keys. The returned text is the name actually stored in the attribute set,
        /// so changing a value means parameters already saved under the old text are no longer
        /// found by these helpers.
        /// </summary>
        public static String ProjectParameterVaultGuid
        {
            get { return "altVaultGuid"; }
        }

        public static String ProjectParameterManagedProjectGuid
        {
            get { return "altProjectGuid"; }
        }

        public static String ProjectParameterManagedProjectType
        {
            get { return "altProjectType"; }
        }

        public static String ProjectParameterManagedProjectName
        {
            get { return "altProjectName"; }
        }

        public static String ProjectParameterLastAcknowledgement
        {
            get { return "lastAcknowledgement"; }
        }

        public static String ProjectParameterVariantId
        {
            get { return "altProjectVariantId"; }
        }

        public static String ProjectParameterVariantName
        {
            get { return "altProjectVariantName"; }
        }

        public static String ProjectParameterEnclosureBodies
        {
            get { return "altProjectEnclosureBodies"; }
        }
        public static String ProjectParameterRTPCutouts
        {
            get { return "altProjectRTPCutouts"; }
        }
        public static string ProjectParameterMultiboardProjectId
        {
            get { return "altMultiboardProjectId"; }
        }

        /// <summary>
        /// Keys for placed components; ComponentParameterDesignator reuses DesignatorParamNAME
        /// above.
        /// </summary>
        public static String ComponentParameterType
        {
            get { return "ComponentType"; }
        }

        public static String ComponentParameterDesignator
        {
            get { return ParamsStorage.DesignatorParamNAME; }
        }

        public static string ComponentParameterIsMarkedAsAssociatedByCCID
        {
            get { return "IsMarkedAsAssociatedByCCID"; }
        }

        /// <summary>
        /// The multiboard object a placed board occurrence is (IMbaObject.UID, by which the multiboard change detection
        /// pairs the assembly's parts with the other side's); the NX add-in names it MbaObjectUID as well (Creo's is MelnotroMCAD_MbaObjectUID).
        /// </summary>
        public static string ComponentParameterMbaObjectUid
        {
            get { return "MbaObjectUID"; }
        }
        
        /// <summary>
        /// Keys for component types and their model files; ComponentTypeParameterId is backed by
        /// IdParamNAME.
        /// </summary>
        public static string ComponentTypeParameterId
        {
            get { return ParamsStorage.IdParamNAME; }
        }

        public static string ComponentTypeParameterItemGuid
        {
            get { return "ItemGuid"; }
        }

        public static string ComponentTypeParameterRevisionGuid
        {
            get { return "RevisionGuid"; }
        }

        public static string ComponentTypeParameterDisplayName
        {
            get { return "ModelDisplayName"; }
        }

        public static string ComponentTypeParameterPartName
        {
            get { return "ModelPartName"; }
        }

        public static string ComponentTypeParameterIdOnServer
        {
            get { return "ModelIdOnServer"; }
        }

        public static string ComponentTypeParameterFileHash
        {
            get { return "ModelFileHash"; }
        }

        public static string ComponentTypeParameterFilePath
        {
            get { return "ModelFilePath"; }
        }

        public static string ComponentTypeParameterIsFallback
        {
            get { return "ModelIsFallback"; }
        }

        public static string ComponentTypeParameterIsMbaPartBody
        {
            get { return "IsMbaPartBody"; }
        }

        public static string ComponentVariantParameter
        {
            get { return "ComponentVariantParameter"; }
        }

        /// <summary>
        /// Keys for features such as holes.
        /// </summary>
        public static string FeatureParameterType
        {
            get { return "FeatureType"; }
        }

        /// <summary>
        /// Same text as DesignatorParamNAME but written out separately, so the two must be kept
        /// equal by hand if features and components are to share the key.
        /// </summary>
        public static string FeatureParameterDesignator
        {
            get { return "Designator"; }
        }

        public static string FeatureParameterAssociatedDesignator
        {
            get { return "AssociatedComponentDesignator"; }
        }

        public static string FeatureParameterHoleOriginalDesignator
        {
            get { return "HoleOriginalDesignator"; }
        }

        public static string FeatureParameterHoleUniqueId
        {
            get { return "HoleUniqueId"; }
        }

        public static string FeatureParameterIsPlated
        {
            get { return "IsPlated"; }
        }

        /// <summary>
        /// Key for constraints.
        /// </summary>
        public static string ConstraintParameterIsBottom
        {
            get { return "IsBottom"; }
        }

        /// <summary>
        /// Keys for board layers; LayerParameterDesignator reuses DesignatorParamNAME.
        /// </summary>
        public static string LayerParameterPlatformLayerId
        {
            get { return "PlatformLayerId"; }
        }

        public static string LayerParameterThickness
        {
            get { return "Thickness"; }
        }

        public static string LayerParameterDesignator
        {
            get { return ParamsStorage.DesignatorParamNAME; }
        }

        public static string LayerIndexes
        {
            get { return "LayerIndexes"; }
        }

        public static string LayerParameterIsTrueCopper
        {
            get { return "IsTrueCopper"; }
        }

        public static string LayerParameterName
        {
            get { return "LayerName"; }
        }

        public static string LayerParameterCopperRegions
        {
            get { return "CopperRegions"; }
        }

        public static string LayerParameterZOffset
        {
            get { return "ZOffset"; }
        }

        public static string LayerParameterColor
        {
            get { return "LayerColor"; }
        }

        public static string LayerParameterOpacity
        {
            get { return "LayerOpacity"; }
        }

        /// <summary>
        /// Keys for body shapes.
        /// </summary>
        public static string BodyShapeHeight
        {
            get { return "BodyShapeHeight"; }
        }

        public static string BodyShape
        {
            get { return "BodyShape"; }
        }

        /// <summary>
        /// Image keys return the component-type model keys rather than their own text, so an image
        /// and a component type write identical parameter names, and renaming a component-type key
        /// renames the image key with it.
        /// </summary>
        public static string ImageParameterDisplayName
        {
            get { return ComponentTypeParameterDisplayName; }
        }

        public static string ImageParameterPartName
        {
            get { return ComponentTypeParameterPartName; }
        }

        public static string ImageParameterIdOnServer
        {
            get { return ComponentTypeParameterIdOnServer; }
        }

        public static string ImageParameterFileHash
        {
            get { return ComponentTypeParameterFileHash; }
        }

        public static string ImageParameterFilePath
        {
            get { return ComponentTypeParameterFilePath; }
        }

        /// <summary>
        /// Keys for decals and for the board's solder-thickness setting.
        /// </summary>
        public static string DecalIsTop
        {
            get { return "IsTopDecal"; }
        }

        public static string BoardContainsSolderThickness
        {
            get { return "BoardIncludesSolderThickness"; }
        }

        /// <summary>
        /// Extension method on any type, because T is unconstrained; nothing stops a call on an
        /// object that has no AttributeSets property. Returns whatever
        /// AttributeSet.GetStringParameter yields for the name, and may add the named set to the
        /// entity as a side effect.
        /// </summary>
        public static string GetParameter<T>(this T entity, string attSetName, string paramName)
        {
            var attSet = GetOrCreateAttributeSet(entity, attSetName);

            if (attSet == null)
            {
                // Reached when GetOrCreateAttributeSet returned null, meaning the entity's
                // AttributeSets property did not yield an AttributeSets object; a null entity or
                // empty set name throws ArgumentNullException earlier instead.
                throw new Exception("Failed to create AttributeSet!");
            }

            return attSet.GetStringParameter(paramName);
        }

        /// <summary>
        /// Counterpart of GetParameter: gets or creates the named set, then stores the string under
        /// paramName through AttributeSet.SetStringParameter.
        /// </summary>
        public static void SetParameter<T>(this T entity,
                                                string attSetName,
	                                            string paramName,
                                                string value)
        {
            var attSet = GetOrCreateAttributeSet(entity, attSetName);

            if (attSet == null)
            {
                throw new Exception("Failed to create AttributeSet!");
            }

            attSet.SetStringParameter(paramName, value);
        }

        /// <summary>
        /// Unlike GetParameter this is not an extension method and must be called as
        /// ParamsStorage.GetBooleanParameter(entity, ...). A null from the attribute set becomes
        /// false, so a missing parameter and a stored false cannot be told apart here.
        /// </summary>
        public static bool GetBooleanParameter<T>(T entity,
                                                        string attSetName,
                                                        string paramName)
        {
            var attSet = GetOrCreateAttributeSet(entity, attSetName);

            if (attSet == null)
	        {
                throw new Exception("Failed to create AttributeSet!");
	        }

            return attSet.GetBooleanParameter(paramName).GetValueOrDefault();
        }

        /// <summary>
        /// Three-state variant: passes the nullable result through unchanged, so callers can tell
        /// an absent value (null) from a stored false.
        /// </summary>
        public static bool? GetBooleanParameterEx<T>(T entity,
                                                        string attSetName,
                                                        string paramName)
        {
            var attSet = GetOrCreateAttributeSet(entity, attSetName);

            if (attSet == null)
	        {
                throw new Exception("Failed to create AttributeSet!");
	        }

            return attSet.GetBooleanParameter(paramName);
        }


        /// <summary>
        /// Plain static method like GetBooleanParameter, not an extension; creates the set if it is
        /// missing before writing.
        /// </summary>
        public static void SetBooleanParameter<T>(T entity,
                                                string attSetName,
	                                            string paramName,
                                                bool value)
        {
            var attSet = GetOrCreateAttributeSet(entity, attSetName);

            if (attSet == null)
            {
                throw new Exception("Failed to create AttributeSet!");
            }

            attSet.SetBooleanParameter(paramName, value);
        }


        /// <summary>
        /// Extension method. An absent value is reported as DateTime.MinValue rather than null.
        /// </summary>
        public static DateTime GetDateTimeParameter<T>(this T entity,
                                                        string attSetName,
                                                        string paramName)
        {
            var attSet = GetOrCreateAttributeSet(entity, attSetName);

            if (attSet == null)
            {
                throw new Exception("Failed to create AttributeSet!");
            }

            var value = attSet.GetDateTimeParameter(paramName);

            // MinValue is the "not set" marker, so a stored MinValue reads the same as a missing
            // parameter.
            if (!value.HasValue)
            {
                return DateTime.MinValue;
            }

            // HasValue was checked above, so this returns the stored value itself, not a default.
            return value.GetValueOrDefault();
        }

        public static void SetDateTimeParameter<T>(this T entity,
                                                string attSetName,
	                                            string paramName,
                                                DateTime value)
        {
            var attSet = GetOrCreateAttributeSet(entity, attSetName);

            if (attSet == null)
            {
                throw new Exception("Failed to create AttributeSet!");
            }

            attSet.SetDateTimeParameter(paramName, value);
        }

        /// <summary>
        /// Returns null unchanged when the attribute set gives no value, unlike
        /// GetBooleanParameter, which falls back to false.
        /// </summary>
        public static double? GetDoubleParameter<T>(T entity,
                                                        string attSetName,
                                                        string paramName)
        {
            var attSet = GetOrCreateAttributeSet(entity, attSetName);

            if (attSet == null)
            {
                throw new Exception("Failed to create AttributeSet!");
            }

            return attSet.GetDoubleParameter(paramName);
        }

        /// <summary>
        /// Plain static method; gets or creates the set, then writes the double through
        /// AttributeSet.SetDoubleParameter.
        /// </summary>
        public static void SetDoubleParameter<T>(T entity,
                                                string attSetName,
	                                            string paramName,
	                                            double value)
        {
            var attSet = GetOrCreateAttributeSet(entity, attSetName);

            if (attSet == null)
            {
                throw new Exception("Failed to create AttributeSet!");
            }

            attSet.SetDoubleParameter(paramName, value);
        }
        
        /// <summary>
        /// Like GetDoubleParameter, a null result passes through to the caller.
        /// </summary>
        public static int? GetIntegerParameter<T>(T entity,
                                                        string attSetName,
                                                        string paramName)
        {
            var attSet = GetOrCreateAttributeSet(entity, attSetName);

            if (attSet == null)
            {
                throw new Exception("Failed to create AttributeSet!");
            }

            return attSet.GetIntegerParameter(paramName);
        }

        /// <summary>
        /// Plain static method; gets or creates the set, then writes the integer through
        /// AttributeSet.SetIntegerParameter.
        /// </summary>
        public static void SetIntegerParameter<T>(T entity,
                                                string attSetName,
	                                            string paramName,
                                                int value)
        {
            var attSet = GetOrCreateAttributeSet(entity, attSetName);

            if (attSet == null)
            {
                throw new Exception("Failed to create AttributeSet!");
            }

            attSet.SetIntegerParameter(paramName, value);
        }

        /// <summary>
        /// Single entry point used by every helper above. It returns the existing set of that name,
        /// or adds and returns a new empty one, or returns null when the entity's AttributeSets
        /// value is not an AttributeSets object.
        /// </summary>
        public static AttributeSet GetOrCreateAttributeSet<T>(this T entity, string attSetName)
        {
            // A null entity or a null or empty set name is rejected before any reflection, and the
            // exception names whichever argument was at fault, checking entity first.
            if (entity == null || string.IsNullOrEmpty(attSetName))
            {
                throw new ArgumentNullException(entity == null ? nameof(entity) : nameof(attSetName));
            }

            // The property is read by name through reflection because T has no constraint giving
            // compile-time access to AttributeSets; any object exposing a property of that name
            // can be passed.
            var attSets = entity.GetType().InvokeMember("AttributeSets",
                                                          System.Reflection.BindingFlags.GetProperty,
                                                          null,
                                                          entity,
                                                          null) as AttributeSets;
            // The "as" cast gives null both when the property returns null and when it returns
            // some other type; the typed helpers turn that into an exception.
            if (attSets == null)
            {
                return null;
            }

            // Checking NameIsUsed first means an existing set is returned and reused, never
            // duplicated.
            if (!attSets.NameIsUsed[attSetName])
            {
                // The false argument is Inventor's CopyWithOwner flag for the new set.
                return attSets.Add(attSetName, false);
            }
            
            return attSets[attSetName];
        }

        /// <summary>
        /// Empties the named set's parameters but keeps the set itself, so its name stays in use
        /// afterwards; when the set is missing it is created empty first.
        /// </summary>
        public static void ClearParameters<T>(T entity, String attSetName)
        {
            var attSet = GetOrCreateAttributeSet(entity, attSetName);

            // The null-conditional call makes this a no-op when no attribute set could be
            // obtained, where the typed helpers throw instead.
            attSet?.RemoveAllParameters();
        }

    }
}
