/*
 * Extension methods on IHighlightedDocument that adapt typed arguments to the document's own
 * members, which take integers or plain objects. Enum values are cast to Int32 and entity
 * interfaces are upcast to object. Object results are cast back with as, so an unexpected type
 * comes back as null. Registration, unregistration, highlighted-net and object-choice calls all go
 * straight to the document, and the helper keeps no state of its own.
 */
using System;

namespace EDP
{   
    public static class IHighlightedDocumentHelper
    {
        /// <summary>
        /// The inner call passes an Int32, which does not implicitly convert to THighlightMethod,
        /// so it binds to the interface member of the same name rather than back to this extension;
        /// the same holds for the other same-named wrappers here.
        /// </summary>
        public static void HL_HighlightMethod_Add(this IHighlightedDocument highlighteddocumentIntf, THighlightMethod argHighlightMethod)
        {
            System.Int32 argHighlightMethod_ = (System.Int32)argHighlightMethod;
            highlighteddocumentIntf.HL_HighlightMethod_Add(argHighlightMethod_);
        }

        public static void HL_HighlightMethod_Remove(this IHighlightedDocument highlighteddocumentIntf, THighlightMethod argHighlightMethod)
        {
            System.Int32 argHighlightMethod_ = (System.Int32)argHighlightMethod;
            highlighteddocumentIntf.HL_HighlightMethod_Remove(argHighlightMethod_);
        }

        public static void HL_HighlightMethod_Clear(this IHighlightedDocument highlighteddocumentIntf, THighlightMethod argHighlightMethod)
        {
            System.Int32 argHighlightMethod_ = (System.Int32)argHighlightMethod;
            highlighteddocumentIntf.HL_HighlightMethod_Clear(argHighlightMethod_);
        }

        public static bool HL_HighlightMethod_IsApplicable(this IHighlightedDocument highlighteddocumentIntf, THighlightMethod argHighlightMethod)
        {
            Int32 argHighlightMethod_ = (System.Int32)argHighlightMethod;
            System.Boolean HL_HighlightMethod_IsApplicable_result = highlighteddocumentIntf.HL_HighlightMethod_IsApplicable(argHighlightMethod_);
            return HL_HighlightMethod_IsApplicable_result;
        }

        /// <summary>
        /// The register wrappers differ only in the argument type they accept; each upcasts to
        /// object, so a null argument reaches the document as null.
        /// </summary>
        public static void HL_Register_DMObject(this IHighlightedDocument highlighteddocumentIntf, IDMObject argnObject)
        {
            System.Object argnObject_ = (System.Object)argnObject;
            highlighteddocumentIntf.HL_Register_DMObject(argnObject_);
        }

        public static void HL_Register_NetItem(this IHighlightedDocument highlighteddocumentIntf, INetItem argNetItem)
        {
            System.Object argNetItem_ = (System.Object)argNetItem;
            highlighteddocumentIntf.HL_Register_NetItem(argNetItem_);
        }

        public static void HL_Register_Net(this IHighlightedDocument highlighteddocumentIntf, INet argNet)
        {
            System.Object argNet_ = (System.Object)argNet;
            highlighteddocumentIntf.HL_Register_Net(argNet_);
        }

        public static void HL_Register_Bus(this IHighlightedDocument highlighteddocumentIntf, IBus argBus)
        {
            System.Object argBus_ = (System.Object)argBus;
            highlighteddocumentIntf.HL_Register_Bus(argBus_);
        }

        public static void HL_Register_Part(this IHighlightedDocument highlighteddocumentIntf, IPart argPart)
        {
            System.Object argPart_ = (System.Object)argPart;
            highlighteddocumentIntf.HL_Register_Part(argPart_);
        }

        public static void HL_Register_Component(this IHighlightedDocument highlighteddocumentIntf, IComponent argComponent)
        {
            System.Object argComponent_ = (System.Object)argComponent;
            highlighteddocumentIntf.HL_Register_Component(argComponent_);
        }

        public static void HL_Register_VHDLEntity(this IHighlightedDocument highlighteddocumentIntf, IVHDLEntity argVHDLEntity)
        {
            System.Object argVHDLEntity_ = (System.Object)argVHDLEntity;
            highlighteddocumentIntf.HL_Register_VHDLEntity(argVHDLEntity_);
        }

        /// <summary>
        /// Unlike the other register wrappers, the area is cast to DXP.IRect rather than to object
        /// before it is passed on.
        /// </summary>
        public static void HL_Register_Area(this IHighlightedDocument highlighteddocumentIntf, DXP.Rect argnArea)
        {
            DXP.IRect argnArea_ = (DXP.IRect)argnArea;
            highlighteddocumentIntf.HL_Register_Area(argnArea_);
        }

        /// <summary>
        /// This class has one unregister wrapper, and it accepts only an IDMObject.
        /// </summary>
        public static void HL_UnRegister_Object(this IHighlightedDocument highlighteddocumentIntf, IDMObject argnObject)
        {
            System.Object argnObject_ = (System.Object)argnObject;
            highlighteddocumentIntf.HL_UnRegister_Object(argnObject_);
        }


        /// <summary>
        /// Indexed read through Internal_HL_Objects; the result is null when the returned object is
        /// null or not an IDMObject.
        /// </summary>
        public static IDMObject HL_Objects(this IHighlightedDocument highlighteddocumentIntf, int argnIndex)
        {
            System.Object HL_Objects_result = highlighteddocumentIntf.Internal_HL_Objects(argnIndex);
            return HL_Objects_result as IDMObject;
        }

        public static void HL_SetHighlightedNet(this IHighlightedDocument highlighteddocumentIntf, INet argNet)
        {
            System.Object argNet_ = (System.Object)argNet;
            highlighteddocumentIntf.HL_SetHighlightedNet(argNet_);
        }

        /// <summary>
        /// Reads through Internal_HL_GetHighlightedNet rather than a same-named member, and a
        /// non-INet result becomes null.
        /// </summary>
        public static INet HL_GetHighlightedNet(this IHighlightedDocument highlighteddocumentIntf)
        {
            System.Object HL_GetHighlightedNet_result = highlighteddocumentIntf.Internal_HL_GetHighlightedNet();
            return HL_GetHighlightedNet_result as INet;
        }

        public static IDMObject HL_GetLinkedObject(this IHighlightedDocument highlighteddocumentIntf, IDMObject argDMObject)
        {
            System.Object argDMObject_ = (System.Object)argDMObject;
            System.Object HL_GetLinkedObject_result = highlighteddocumentIntf.Internal_HL_GetLinkedObject(argDMObject_);
            return HL_GetLinkedObject_result as IDMObject;
        }

        /// <summary>
        /// The ref argument goes in as an object and comes back through the same variable. The
        /// caller's IDMObject is always overwritten on return, even when the call returns false,
        /// and it becomes null if the object handed back is not an IDMObject.
        /// </summary>
        public static bool HL_ChooseObjectGraphically(this IHighlightedDocument highlighteddocumentIntf, ref IDMObject argDMObject)
        {
            System.Object argDMObject_ = (System.Object)argDMObject;
            System.Boolean HL_ChooseObjectGraphically_result = highlighteddocumentIntf.HL_ChooseObjectGraphically(ref argDMObject_);
            argDMObject = argDMObject_ as IDMObject;
            return HL_ChooseObjectGraphically_result;
        }

        /// <summary>
        /// Same in-and-out handling of the ref argument as HL_ChooseObjectGraphically, routed to
        /// HL_XProbeChooseObject.
        /// </summary>
        public static bool HL_XProbeChooseObject(this IHighlightedDocument highlighteddocumentIntf, ref IDMObject argDMObject)
        {
            System.Object argDMObject_ = (System.Object)argDMObject;
            System.Boolean HL_XProbeChooseObject_result = highlighteddocumentIntf.HL_XProbeChooseObject(ref argDMObject_);
            argDMObject = argDMObject_ as IDMObject;
            return HL_XProbeChooseObject_result;
        }

    }
}
