/*
 * Adds typed extension methods to the MBA data model, iterator and server interfaces, whose own
 * members return object or int. Object results are narrowed with as, so the wrong type or null
 * comes back as null. Int results are cast to enums, and enum arguments are sent as their int. The
 * server module finds, loads or creates server documents. A document gives its data model and
 * controller and loads STEP or PCB parts. Parts and documents give array lists, read by index or
 * through an iterator. Scene objects form a parent and child tree.
 */
using System;

namespace EDP
{
    /// <summary>
    /// Every core object reports its kind, its owning document and its parameter list; the last two
    /// are cast with as and may be null.
    /// </summary>
    public static class IMBA_CoreObjectDataModelHelper
    {
        public static TMBAObjectKind GetObjectKind(this IMBA_CoreObjectDataModel mba_coreobjectdatamodelIntf)
        {
            // The int kind keeps its numeric value; a value with no named TMBAObjectKind member
            // still converts without an exception.
            return (TMBAObjectKind)mba_coreobjectdatamodelIntf.Internal_GetObjectKind();
        }
        public static IMBA_DocumentDataModel GetDocument(this IMBA_CoreObjectDataModel mba_coreobjectdatamodelIntf)
        {
            return mba_coreobjectdatamodelIntf.Internal_GetDocument() as IMBA_DocumentDataModel;
        }
        public static IMBA_ParameterList GetParameters(this IMBA_CoreObjectDataModel mba_coreobjectdatamodelIntf)
        {
            return mba_coreobjectdatamodelIntf.Internal_GetParameters() as IMBA_ParameterList;
        }
    }

    public static class IMBA_SceneObjectDataModelHelper
    {
        /// <summary>
        /// Parent and children are typed as scene objects, so walking the tree with GetParent or
        /// GetChild can stop at a null from either the model or the as cast.
        /// </summary>
        public static IMBA_SceneObjectDataModel GetParent(this IMBA_SceneObjectDataModel mba_sceneobjectdatamodelIntf)
        {
            return mba_sceneobjectdatamodelIntf.Internal_GetParent() as IMBA_SceneObjectDataModel;
        }
        public static void SetParent(this IMBA_SceneObjectDataModel mba_sceneobjectdatamodelIntf, IMBA_SceneObjectDataModel argValue)
        {
            // The new parent is widened to object. A variable of that type cannot bind back to
            // this extension, so the call reaches the interface's own object member.
            object i = (object)argValue;
            mba_sceneobjectdatamodelIntf.SetParent(i);
        }
        public static IMBA_SceneObjectDataModel GetChild(this IMBA_SceneObjectDataModel mba_sceneobjectdatamodelIntf, int argIndex)
        {
            return mba_sceneobjectdatamodelIntf.Internal_GetChild(argIndex) as IMBA_SceneObjectDataModel;
        }
        /// <summary>
        /// The int from the model's AddChild is returned as is; its meaning, index or count, is the
        /// model's.
        /// </summary>
        public static int AddChild(this IMBA_SceneObjectDataModel mba_sceneobjectdatamodelIntf, IMBA_SceneObjectDataModel argChild)
        {
            object i = (object)argChild;
            return mba_sceneobjectdatamodelIntf.AddChild(i);
        }
        /// <summary>
        /// IndexOf returns the model's int unchanged; any not-found value is the model's own
        /// convention.
        /// </summary>
        public static int IndexOf(this IMBA_SceneObjectDataModel mba_sceneobjectdatamodelIntf, IMBA_SceneObjectDataModel argChild)
        {
            object i = (object)argChild;
            return mba_sceneobjectdatamodelIntf.IndexOf(i);
        }
    }

    public static class IMBA_DocumentDataModelHelper
    {
        /// <summary>
        /// The unique ID and the super assembly part travel as a pair, ID first; only the part is
        /// widened to object.
        /// </summary>
        public static void AddSuperAssembly(this IMBA_DocumentDataModel mba_documentdatamodelIntf, string argUniqueID, IMBA_PartDataModel argSuperAss)
        {
            object i = (object)argSuperAss;
            mba_documentdatamodelIntf.AddSuperAssembly(argUniqueID, i);
        }
        /// <summary>
        /// The super assemblies come back as a general array list of core objects, so items read
        /// from it need their own cast to IMBA_PartDataModel.
        /// </summary>
        public static IMBA_ArrayList GetSuperAssemblies(this IMBA_DocumentDataModel mba_documentdatamodelIntf)
        {
            return mba_documentdatamodelIntf.Internal_GetSuperAssemblies() as IMBA_ArrayList;
        }
        public static TMBAMeasurementSystem GetMeasurementSystem(this IMBA_DocumentDataModel mba_documentdatamodelIntf)
        {
            return (TMBAMeasurementSystem)mba_documentdatamodelIntf.Internal_GetMeasurementSystem();
        }
        /// <summary>
        /// The measurement system is sent as its underlying int, and the getter above casts the int
        /// straight back.
        /// </summary>
        public static void SetMeasurementSystem(this IMBA_DocumentDataModel mba_documentdatamodelIntf, TMBAMeasurementSystem argMeasurementSystem)
        {
            int i = (int)argMeasurementSystem;
            mba_documentdatamodelIntf.SetMeasurementSystem(i);
        }
    }

    public static class IMBA_ParameterListHelper
    {
        /// <summary>
        /// The index goes through unchecked, so the list decides what an out-of-range index does.
        /// </summary>
        public static IMBA_Parameter GetByIndex(this IMBA_ParameterList mba_parameterlistIntf, int argIndex)
        {
            return mba_parameterlistIntf.Internal_GetByIndex(argIndex) as IMBA_Parameter;
        }
    }

    public static class IMBA_IteratorHelper
    {
        public static bool Next(this IMBA_Iterator mba_iteratorIntf, out IMBA_CoreObjectDataModel argItem)
        {
            return mba_iteratorIntf.Next(out argItem);
        }
        public static IMBA_CoreObjectDataModel GetCurrent(this IMBA_Iterator mba_iteratorIntf)
        {
            // GetCurrent reads the iterator's current item without advancing it; a null or
            // non-core-object result comes back as null.
            return mba_iteratorIntf.Internal_GetCurrent() as IMBA_CoreObjectDataModel;
        }
    }

    public static class IMBA_ArrayListHelper
    {
        /// <summary>
        /// GetItems gives indexed access and GetIterator gives sequential access to the same list
        /// object.
        /// </summary>
        public static IMBA_CoreObjectDataModel GetItems(this IMBA_ArrayList mba_arraylistIntf, int argIndex)
        {
            return mba_arraylistIntf.Internal_GetItems(argIndex) as IMBA_CoreObjectDataModel;
        }
        public static IMBA_Iterator GetIterator(this IMBA_ArrayList mba_arraylistIntf)
        {
            return mba_arraylistIntf.Internal_GetIterator() as IMBA_Iterator;
        }
    }

    public static class IMBA_PartDataModelHelper
    {
        /// <summary>
        /// Part type and unit are ints cast to enums, under the same unnamed-value rule as the
        /// object kind.
        /// </summary>
        public static TMBAPartType GetPartType(this IMBA_PartDataModel mba_partdatamodelIntf)
        {
            return (TMBAPartType)mba_partdatamodelIntf.Internal_GetPartType();
        }
        /// <summary>
        /// Components come back as an array list, read with GetItems or GetIterator.
        /// </summary>
        public static IMBA_ArrayList GetComponents(this IMBA_PartDataModel mba_partdatamodelIntf)
        {
            return mba_partdatamodelIntf.Internal_GetComponents() as IMBA_ArrayList;
        }
        public static TMBAUnit GetUnit(this IMBA_PartDataModel mba_partdatamodelIntf)
        {
            return (TMBAUnit)mba_partdatamodelIntf.Internal_GetUnit();
        }
    }

    public static class IMBA_SceneObjectIteratorHelper
    {
        public static bool Next(this IMBA_SceneObjectIterator mba_sceneobjectiteratorIntf, out IMBA_SceneObjectDataModel argItem)
        {
            return mba_sceneobjectiteratorIntf.Next(out argItem);
        }
        public static IMBA_SceneObjectDataModel GetCurrent(this IMBA_SceneObjectIterator mba_sceneobjectiteratorIntf)
        {
            return mba_sceneobjectiteratorIntf.Internal_GetCurrent() as IMBA_SceneObjectDataModel;
        }
        /// <summary>
        /// ToArrayList turns the scene iterator's items into an array list, typed as the core
        /// object list.
        /// </summary>
        public static IMBA_ArrayList ToArrayList(this IMBA_SceneObjectIterator mba_sceneobjectiteratorIntf)
        {
            return mba_sceneobjectiteratorIntf.Internal_ToArrayList() as IMBA_ArrayList;
        }
    }

    public static class IMBA_ServerDocumentHelper
    {
        /// <summary>
        /// The data model and the controller come from separate members; having one does not give
        /// the other.
        /// </summary>
        public static IMBA_DocumentDataModel GetState_DataModel(this IMBA_ServerDocument mba_serverdocumentIntf)
        {
            return mba_serverdocumentIntf.Internal_GetState_DataModel() as IMBA_DocumentDataModel;
        }
        public static IMBA_DocumentController GetState_Controller(this IMBA_ServerDocument mba_serverdocumentIntf)
        {
            return mba_serverdocumentIntf.Internal_GetState_Controller() as IMBA_DocumentController;
        }
        /// <summary>
        /// argNeedToCache goes through unchanged; the caching is done by the document's own member,
        /// not here.
        /// </summary>
        public static IMBA_PartDataModel LoadStepModel(this IMBA_ServerDocument mba_serverdocumentIntf, string argFileName, bool argNeedToCache)
        {
            return mba_serverdocumentIntf.Internal_LoadStepModel(argFileName, argNeedToCache) as IMBA_PartDataModel;
        }
        public static IMBA_PartDataModel LoadPCBModel(this IMBA_ServerDocument mba_serverdocumentIntf, string argFileName)
        {
            return mba_serverdocumentIntf.Internal_LoadPCBModel(argFileName) as IMBA_PartDataModel;
        }
        /// <summary>
        /// The preview loaders take only a file name, with no caching flag.
        /// </summary>
        public static IMBA_PartDataModel LoadStepModel_ForPreview(this IMBA_ServerDocument mba_serverdocumentIntf, string argFileName)
        {
            return mba_serverdocumentIntf.Internal_LoadStepModel_ForPreview(argFileName) as IMBA_PartDataModel;
        }
        public static IMBA_PartDataModel LoadPCBModel_ForPreview(this IMBA_ServerDocument mba_serverdocumentIntf, string argFileName)
        {
            return mba_serverdocumentIntf.Internal_LoadPCBModel_ForPreview(argFileName) as IMBA_PartDataModel;
        }
        /// <summary>
        /// Destination comes first and source second; swapping the arguments would update the wrong
        /// part. Both are widened to object, and the call binds to the document's own object
        /// member.
        /// </summary>
        public static void UpdateStepPartByStepPart_ForPreview(this IMBA_ServerDocument mba_serverdocumentIntf, IMBA_PartDataModel argDestStepPart, IMBA_PartDataModel argSourceStepPart)
        {
            object i = (object)argDestStepPart;
            object j = (object)argSourceStepPart;
            mba_serverdocumentIntf.UpdateStepPartByStepPart_ForPreview(i, j);
        }
    }

    public static class IMBA_ServerModuleHelper
    {
        /// <summary>
        /// Loading by path and getting by path call different module members; this layer adds no
        /// lookup or loading of its own.
        /// </summary>
        public static IMBA_ServerDocument LoadAssemblyByPath(this IMBA_ServerModule mba_servermoduleIntf, string argFullPath)
        {
            return mba_servermoduleIntf.Internal_LoadAssemblyByPath(argFullPath) as IMBA_ServerDocument;
        }
        public static IMBA_ServerDocument GetAssemblyByPath(this IMBA_ServerModule mba_servermoduleIntf, string argFullPath)
        {
            return mba_servermoduleIntf.Internal_GetAssemblyByPath(argFullPath) as IMBA_ServerDocument;
        }
        /// <summary>
        /// Looks a document up by its int ID rather than by path; no match from the module, or a
        /// non-document result, gives null.
        /// </summary>
        public static IMBA_ServerDocument GetAssemblyByDocumentId(this IMBA_ServerModule mba_servermoduleIntf, int argDocumentID)
        {
            return mba_servermoduleIntf.Internal_GetAssemblyByDocumentId(argDocumentID) as IMBA_ServerDocument;
        }
        public static IMBA_DataModelFactory CreateDataModelFactory(this IMBA_ServerModule mba_servermoduleIntf)
        {
            return mba_servermoduleIntf.Internal_CreateDataModelFactory() as IMBA_DataModelFactory;
        }
        /// <summary>
        /// The data model is widened to object, and the created document is narrowed back with as.
        /// </summary>
        public static IMBA_ServerDocument CreateDocumentFromDataModel(this IMBA_ServerModule mba_servermoduleIntf, IMBA_DocumentDataModel argDataModel)
        {
            object i = (object)argDataModel;
            return mba_servermoduleIntf.Internal_CreateDocumentFromDataModel(i) as IMBA_ServerDocument;
        }
    }
}
