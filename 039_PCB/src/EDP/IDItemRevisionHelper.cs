/*
 * Extension methods on IDItemRevision that call its Internal_ members, which return untyped
 * objects or integers, and turn the results into typed interfaces or the TLibIdentifierKind enum.
 * Each method is a single call followed by one conversion, and the class keeps no state.
 */
using System;

namespace EDP
{   
    public static class IDItemRevisionHelper
    {
        public static ISourceRelationship GetState_SourceRelationshipAt(this IDItemRevision ditemrevisionIntf, int argIndex)
        {
            System.Object GetState_SourceRelationshipAt_result = ditemrevisionIntf.Internal_GetState_SourceRelationshipAt(argIndex);
            // The as cast yields null rather than throwing when the returned object is null or not
            // an ISourceRelationship; every as cast in this class behaves the same way.
            return GetState_SourceRelationshipAt_result as ISourceRelationship;
        }

        public static IDeviceSheet GetState_DeviceSheet(this IDItemRevision ditemrevisionIntf)
        {
            System.Object GetState_DeviceSheet_result = ditemrevisionIntf.Internal_GetState_DeviceSheet();
            return GetState_DeviceSheet_result as IDeviceSheet;
        }

        public static IItemParameter GetState_ParameterAt(this IDItemRevision ditemrevisionIntf, int argIndex)
        {
            System.Object GetState_ParameterAt_result = ditemrevisionIntf.Internal_GetState_ParameterAt(argIndex);
            return GetState_ParameterAt_result as IItemParameter;
        }

        public static TLibIdentifierKind GetState_LibIdentifierKind(this IDItemRevision ditemrevisionIntf)
        {
            System.Int32 GetState_LibIdentifierKind_result = ditemrevisionIntf.Internal_GetState_LibIdentifierKind();
            // This is a plain enum cast, so an integer with no matching TLibIdentifierKind member
            // still converts without error.
            return (TLibIdentifierKind)GetState_LibIdentifierKind_result;
        }

        public static IItemParameter GetParameterByName(this IDItemRevision ditemrevisionIntf, string argName)
        {
            System.Object GetParameterByName_result = ditemrevisionIntf.Internal_GetParameterByName(argName);
            return GetParameterByName_result as IItemParameter;
        }


    }
}
