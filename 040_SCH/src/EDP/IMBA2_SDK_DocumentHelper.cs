/*
 * Strongly typed extension layer over an assembly document whose underlying members take and
 * return untyped values. Parts, mating items, faces and components are passed as object, vectors,
 * matrices and settings go in as their interface types, and enums go in as their integer values.
 * Object results are narrowed with as, so a wrong type yields null, while vector, settings and
 * point results are wrapped in new value objects. Parts are added, faces or mating items are
 * located by ray, and mates are then created and adjusted between two items.
 */
namespace EDP;

public static class IMBA2_SDK_DocumentHelper
{
    /// <summary>
    /// Entry point to the document's data model, whose parts and mates lists are read through the
    /// data model helpers.
    /// </summary>
    public static IMBA2_SDK_DataModel GetDataModel(this IMBA2_SDK_Document mba2_sdk_documentIntf)
    {
        return mba2_sdk_documentIntf.Internal_GetDataModel() as IMBA2_SDK_DataModel;
    }

    /// <summary>
    /// The file name is forwarded unchanged, and the new part is narrowed to IMBA2_SDK_Part, or
    /// null if the underlying call returns anything else; AddSTEPPart works the same way.
    /// </summary>
    public static IMBA2_SDK_Part AddPCBPart(this IMBA2_SDK_Document mba2_sdk_documentIntf, string argFileName)
    {
        return mba2_sdk_documentIntf.Internal_AddPCBPart(argFileName) as IMBA2_SDK_Part;
    }

    public static IMBA2_SDK_Part AddSTEPPart(this IMBA2_SDK_Document mba2_sdk_documentIntf, string argFileName)
    {
        return mba2_sdk_documentIntf.Internal_AddSTEPPart(argFileName) as IMBA2_SDK_Part;
    }

    /// <summary>
    /// Unlike the PCB and STEP imports, this one returns an IMBA2_SDK_ArrayList rather than a
    /// single part, and its elements are read as core objects through GetItems.
    /// </summary>
    public static IMBA2_SDK_ArrayList AddMBAPart(this IMBA2_SDK_Document mba2_sdk_documentIntf, string argFileName)
    {
        return mba2_sdk_documentIntf.Internal_AddMBAPart(argFileName) as IMBA2_SDK_ArrayList;
    }

    /// <summary>
    /// The part is passed as object to the document's own RemovePart member, and that member's
    /// boolean result is returned unchanged.
    /// </summary>
    public static bool RemovePart(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_Part argPart)
    {
        object i = argPart;
        return mba2_sdk_documentIntf.RemovePart(i);
    }

    /// <summary>
    /// Forwards the part as object and the transform as IMBAMat4; SetPartTransformByPartId
    /// addresses the part by integer id instead.
    /// </summary>
    public static void SetPartTransform(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_Part argPart, MBAMat4 argTransform)
    {
        object i = argPart;
        IMBAMat4 j = argTransform;
        mba2_sdk_documentIntf.SetPartTransform(i, j);
    }

    /// <summary>
    /// Returns nothing, so unlike RemovePart the caller gets no success flag from this wrapper.
    /// </summary>
    public static void UpdatePart(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_Part argPart)
    {
        object i = argPart;
        mba2_sdk_documentIntf.UpdatePart(i);
    }

    /// <summary>
    /// The four AddMate variants differ only in which of mate type and orientation they supply.
    /// Each new pair is narrowed to IMBA2_SDK_MatingPair, or null on mismatch; this first form
    /// passes neither.
    /// </summary>
    public static IMBA2_SDK_MatingPair AddMate(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_MatingItem argItemA, IMBA2_SDK_MatingItem argItemB)
    {
        object i = argItemA;
        object j = argItemB;
        return mba2_sdk_documentIntf.Internal_AddMate(i, j) as IMBA2_SDK_MatingPair;
    }

    /// <summary>
    /// Supplies a mate type only. For example, a TMBAMateType member whose underlying value is 2
    /// reaches Internal_AddMate2 as the integer 2.
    /// </summary>
    public static IMBA2_SDK_MatingPair AddMate2(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_MatingItem argItemA, IMBA2_SDK_MatingItem argItemB, TMBAMateType argMateType)
    {
        object i = argItemA;
        object j = argItemB;
        int q = (int)argMateType;
        return mba2_sdk_documentIntf.Internal_AddMate2(i, j, q) as IMBA2_SDK_MatingPair;
    }

    /// <summary>
    /// Supplies an orientation only, passed as its integer value.
    /// </summary>
    public static IMBA2_SDK_MatingPair AddMate3(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_MatingItem argItemA, IMBA2_SDK_MatingItem argItemB, TMBAMateOrientation argMateOrientation)
    {
        object i = argItemA;
        object j = argItemB;
        int q = (int)argMateOrientation;
        return mba2_sdk_documentIntf.Internal_AddMate3(i, j, q) as IMBA2_SDK_MatingPair;
    }

    /// <summary>
    /// Type comes first and orientation second, reaching the underlying call as q and r in that
    /// order.
    /// </summary>
    public static IMBA2_SDK_MatingPair AddMate4(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_MatingItem argItemA, IMBA2_SDK_MatingItem argItemB, TMBAMateType argMateType, TMBAMateOrientation argMateOrientation)
    {
        object i = argItemA;
        object j = argItemB;
        int q = (int)argMateType;
        int r = (int)argMateOrientation;
        return mba2_sdk_documentIntf.Internal_AddMate4(i, j, q, r) as IMBA2_SDK_MatingPair;
    }

    /// <summary>
    /// Fullest form: type and orientation as integers, plus the settings as IMBAMateSettings.
    /// CalculateMateSettings computes settings for a pair of items.
    /// </summary>
    public static IMBA2_SDK_MatingPair AddMateWithSettings(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_MatingItem argItemA, IMBA2_SDK_MatingItem argItemB, TMBAMateType argMateType, TMBAMateOrientation argMateOrientation, MBAMateSettings argMateSettings)
    {
        object i = argItemA;
        object j = argItemB;
        int q = (int)argMateType;
        int r = (int)argMateOrientation;
        IMBAMateSettings s = argMateSettings;
        return mba2_sdk_documentIntf.Internal_AddMateWithSettings(i, j, q, r, s) as IMBA2_SDK_MatingPair;
    }

    /// <summary>
    /// The pair is passed as object, and the boolean from the document's RemoveMate is returned as
    /// is.
    /// </summary>
    public static bool RemoveMate(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_MatingPair argMate)
    {
        object i = argMate;
        return mba2_sdk_documentIntf.RemoveMate(i);
    }

    /// <summary>
    /// Changes an existing mate's type, sending the enum as its integer value; SetMateOrientation
    /// and SetMateSettings follow the same pattern for the other two mate properties.
    /// </summary>
    public static void SetMateType(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_MatingPair argMate, TMBAMateType argMateType)
    {
        object i = argMate;
        int j = (int)argMateType;
        mba2_sdk_documentIntf.SetMateType(i, j);
    }

    public static void SetMateOrientation(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_MatingPair argMate, TMBAMateOrientation argMateOrientation)
    {
        object i = argMate;
        int j = (int)argMateOrientation;
        mba2_sdk_documentIntf.SetMateOrientation(i, j);
    }

    public static void SetMateSettings(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_MatingPair argMate, MBAMateSettings argSettings)
    {
        object i = argMate;
        IMBAMateSettings j = argSettings;
        mba2_sdk_documentIntf.SetMateSettings(i, j);
    }

    /// <summary>
    /// The four conversion methods take a part and a vector and return a fresh MBAVec3 built from
    /// the interface result. The position and direction pairs run in opposite directions between
    /// part-local and world space.
    /// </summary>
    public static MBAVec3 ConvertLocalToWorldPosition(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_Part argPart, MBAVec3 argPosition)
    {
        object i = argPart;
        IMBAVec3 j = argPosition;
        return new MBAVec3(mba2_sdk_documentIntf.Internal_ConvertLocalToWorldPosition(i, j) as IMBAVec3);
    }

    public static MBAVec3 ConvertLocalToWorldDirection(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_Part argPart, MBAVec3 argDirection)
    {
        object i = argPart;
        IMBAVec3 j = argDirection;
        return new MBAVec3(mba2_sdk_documentIntf.Internal_ConvertLocalToWorldDirection(i, j) as IMBAVec3);
    }

    public static MBAVec3 ConvertWorldToLocalPosition(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_Part argPart, MBAVec3 argPosition)
    {
        object i = argPart;
        IMBAVec3 j = argPosition;
        return new MBAVec3(mba2_sdk_documentIntf.Internal_ConvertWorldToLocalPosition(i, j) as IMBAVec3);
    }

    public static MBAVec3 ConvertWorldToLocalDirection(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_Part argPart, MBAVec3 argDirection)
    {
        object i = argPart;
        IMBAVec3 j = argDirection;
        return new MBAVec3(mba2_sdk_documentIntf.Internal_ConvertWorldToLocalDirection(i, j) as IMBAVec3);
    }

    /// <summary>
    /// Searches the whole document along a ray given by origin, direction and radius, and narrows
    /// the hit to IMBA2_SDK_Face. The part and component variants add the object to search as a
    /// leading argument.
    /// </summary>
    public static IMBA2_SDK_Face FindFaceByRay(this IMBA2_SDK_Document mba2_sdk_documentIntf, MBAVec3 argRayOrigin, MBAVec3 argRayDirection, double argRayRadius)
    {
        IMBAVec3 i = argRayOrigin;
        IMBAVec3 j = argRayDirection;
        return mba2_sdk_documentIntf.Internal_FindFaceByRay(i, j, argRayRadius) as IMBA2_SDK_Face;
    }

    public static IMBA2_SDK_Face FindFaceOfPartByRay(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_Part argPart, MBAVec3 argRayOrigin, MBAVec3 argRayDirection, double argRayRadius)
    {
        object i = argPart;
        IMBAVec3 j = argRayOrigin;
        IMBAVec3 q = argRayDirection;
        return mba2_sdk_documentIntf.Internal_FindFaceOfPartByRay(i, j, q, argRayRadius) as IMBA2_SDK_Face;
    }

    public static IMBA2_SDK_Face FindFaceOfComponentByRay(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_Component argComponent, MBAVec3 argRayOrigin, MBAVec3 argRayDirection, double argRayRadius)
    {
        object i = argComponent;
        IMBAVec3 j = argRayOrigin;
        IMBAVec3 q = argRayDirection;
        return mba2_sdk_documentIntf.Internal_FindFaceOfComponentByRay(i, j, q, argRayRadius) as IMBA2_SDK_Face;
    }

    /// <summary>
    /// Takes no radius, and puts the face ahead of the ray; the result is narrowed to
    /// IMBA2_SDK_MatingItem.
    /// </summary>
    public static IMBA2_SDK_MatingItem FindNearestMatingItemOfFaceByRay(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_Face argFace, MBAVec3 argRayOrigin, MBAVec3 argRayDirection)
    {
        object i = argFace;
        IMBAVec3 j = argRayOrigin;
        IMBAVec3 q = argRayDirection;
        return mba2_sdk_documentIntf.Internal_FindNearestMatingItemOfFaceByRay(i, j, q) as IMBA2_SDK_MatingItem;
    }

    /// <summary>
    /// Document-wide mating item search by ray with a radius; the part and component variants below
    /// pass that object first.
    /// </summary>
    public static IMBA2_SDK_MatingItem FindNearestMatingItemByRay(this IMBA2_SDK_Document mba2_sdk_documentIntf, MBAVec3 argRayOrigin, MBAVec3 argRayDirection, double argRayRadius)
    {
        IMBAVec3 i = argRayOrigin;
        IMBAVec3 j = argRayDirection;
        return mba2_sdk_documentIntf.Internal_FindNearestMatingItemByRay(i, j, argRayRadius) as IMBA2_SDK_MatingItem;
    }

    public static IMBA2_SDK_MatingItem FindNearestMatingItemOfPartByRay(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_Part argPart, MBAVec3 argRayOrigin, MBAVec3 argRayDirection, double argRayRadius)
    {
        object i = argPart;
        IMBAVec3 j = argRayOrigin;
        IMBAVec3 q = argRayDirection;
        return mba2_sdk_documentIntf.Internal_FindNearestMatingItemOfPartByRay(i, j, q, argRayRadius) as IMBA2_SDK_MatingItem;
    }

    public static IMBA2_SDK_MatingItem FindNearestMatingItemOfComponentByRay(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_Component argComponent, MBAVec3 argRayOrigin, MBAVec3 argRayDirection, double argRayRadius)
    {
        object i = argComponent;
        IMBAVec3 j = argRayOrigin;
        IMBAVec3 q = argRayDirection;
        return mba2_sdk_documentIntf.Internal_FindNearestMatingItemOfComponentByRay(i, j, q, argRayRadius) as IMBA2_SDK_MatingItem;
    }

    /// <summary>
    /// Passes both items as object and wraps the interface result in a new
    /// MBAMateSettingsWithOrientation.
    /// </summary>
    public static MBAMateSettingsWithOrientation CalculateMateSettings(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_MatingItem argItemA, IMBA2_SDK_MatingItem argItemB)
    {
        object i = argItemA;
        object j = argItemB;
        return new MBAMateSettingsWithOrientation(mba2_sdk_documentIntf.Internal_CalculateMateSettings(i, j) as IMBAMateSettingsWithOrientation);
    }

    /// <summary>
    /// Each of the three distance methods forwards two objects and returns the underlying double
    /// unchanged; the name gives the order of face and component arguments.
    /// </summary>
    public static double MeasureDistanceFaceToFace(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_Face argFaceA, IMBA2_SDK_Face argFaceB)
    {
        object i = argFaceA;
        object j = argFaceB;
        return mba2_sdk_documentIntf.MeasureDistanceFaceToFace(i, j);
    }

    public static double MeasureDistanceComponentToFace(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_Component argComponent, IMBA2_SDK_Face argFace)
    {
        object i = argComponent;
        object j = argFace;
        return mba2_sdk_documentIntf.MeasureDistanceComponentToFace(i, j);
    }

    public static double MeasureDistanceComponentToComponent(this IMBA2_SDK_Document mba2_sdk_documentIntf, IMBA2_SDK_Component argComponentA, IMBA2_SDK_Component argComponentB)
    {
        object i = argComponentA;
        object j = argComponentB;
        return mba2_sdk_documentIntf.MeasureDistanceComponentToComponent(i, j);
    }

    /// <summary>
    /// Addresses the part by integer id rather than by part object; the transform goes in as
    /// IMBAMat4.
    /// </summary>
    public static void SetPartTransformByPartId(this IMBA2_SDK_Document mba2_sdk_documentIntf, int argPartId, MBAMat4 argTransform)
    {
        IMBAMat4 i = argTransform;
        mba2_sdk_documentIntf.SetPartTransformByPartId(argPartId, i);
    }

    /// <summary>
    /// Takes the same arguments as SetPartTransformByPartId but is routed to the separate
    /// SetPartTransform_ForPreview call.
    /// </summary>
    public static void SetPartTransform_ForPreview(this IMBA2_SDK_Document mba2_sdk_documentIntf, int argPartId, MBAMat4 argTransform)
    {
        IMBAMat4 i = argTransform;
        mba2_sdk_documentIntf.SetPartTransform_ForPreview(argPartId, i);
    }

    /// <summary>
    /// Indexed part lookup; the index is passed through unchecked and the result is narrowed to
    /// IMBA2_SDK_Part.
    /// </summary>
    public static IMBA2_SDK_Part GetPart(this IMBA2_SDK_Document mba2_sdk_documentIntf, int argIndex)
    {
        return mba2_sdk_documentIntf.Internal_GetPart(argIndex) as IMBA2_SDK_Part;
    }

    /// <summary>
    /// Maps a document-space point, given as three doubles, to a DXP.Point built from the returned
    /// DXP.IPoint.
    /// </summary>
    public static DXP.Point DocumentToScreen(this IMBA2_SDK_Document mba2_sdk_documentIntf, double argX, double argY, double argZ)
    {
        return new DXP.Point(mba2_sdk_documentIntf.Internal_DocumentToScreen(argX, argY, argZ) as DXP.IPoint);
    }

    /// <summary>
    /// The unit arrives as an integer cast to TMBAUnit with no check that it names a defined
    /// member.
    /// </summary>
    public static TMBAUnit GetDocumentUnit(this IMBA2_SDK_Document mba2_sdk_documentIntf)
    {
        return (TMBAUnit)mba2_sdk_documentIntf.Internal_GetDocumentUnit();
    }
}
