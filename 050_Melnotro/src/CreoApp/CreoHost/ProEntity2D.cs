/*
 * Wraps 2D section entities held by a native host library and turns a raw handle into the matching
 * managed subclass. CreateFromHandle first asks the native side to convert the incoming handle,
 * then reads the converted entity's native type code and looks it up in a table of factory
 * delegates. Types absent from that table fall back to ProEntity2DUnknown. Subclasses pass their
 * own native free function up through the protected constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    public class ProEntity2D : CreoApiObject
    {
        /// <summary>
        /// Values map by position to the integer codes returned by the native type query. The cast
        /// does not check range, so a code past ENT_LAST becomes an unnamed enum value, which is
        /// not in the factory table either.
        /// </summary>
        public enum EntityType
        {
            UNKNOWN = 0,
            POINT,
            LINE,
            CENTER_LINE,
            ARC,
            CIRCLE,
            COORD_SYS,
            POLYLINE,
            SPLINE,
            TEXT,
            CONSTR_CIRCLE,
            BLEND_VERTEX,
            ELLIPSE,
            CONIC,
            SEC_GROUP,
            ENT_LAST
        }

        public delegate ProEntity2D CreateEntityFunction(IntPtr handle);

        /// <summary>
        /// Ten of the enum kinds have a factory. UNKNOWN, TEXT, CONSTR_CIRCLE, BLEND_VERTEX,
        /// SEC_GROUP and ENT_LAST fall through to ProEntity2DUnknown.
        /// </summary>
        private static Dictionary<EntityType, CreateEntityFunction> constructors = new Dictionary<EntityType, CreateEntityFunction>
        {
            { EntityType.ARC, (h) => {return new ProEntityArc2D(h);} },
            { EntityType.CIRCLE, (h) => { return new ProEntityCircle2D(h); } },
            { EntityType.ELLIPSE, (h) => { return new ProEntityEllipse2D(h); } },
            { EntityType.LINE, (h) => { return new ProEntityLine2D(h); } },
            { EntityType.CENTER_LINE, (h) => { return new ProEntityCLine2D(h); } },
            { EntityType.POINT, (h) => { return new ProEntityPoint2D(h); } },
            { EntityType.POLYLINE, (h) => { return new ProEntityPolyline2D(h); } },
            { EntityType.SPLINE, (h) => { return new ProEntitySpline2D(h); } },
            { EntityType.CONIC, (h) => { return new ProEntityConic2D(h); } },
            { EntityType.COORD_SYS, (h) => { return new ProEntity2dCSys(h); } },
        };

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityWrapper_TypeGet", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ApiTypeGet(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProSectionWrapper_EntityConvert", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ApiEntityConvert(IntPtr handle);

        protected ProEntity2D(IntPtr handle, CreoApiObject.FreeHandleDelegate freeFunction) : base(handle, freeFunction)
        {
        }

        public static ProEntity2D CreateFromHandle(IntPtr handle)
        {
            IntPtr entity = ApiEntityConvert(handle);
            // A zero converted handle skips the type query and becomes UNKNOWN, so the caller gets
            // a ProEntity2DUnknown wrapping a zero handle rather than null.
            EntityType type = entity != IntPtr.Zero ? (EntityType)ApiTypeGet(entity) : EntityType. UNKNOWN;
            if (!constructors.ContainsKey(type))
                return new ProEntity2DUnknown(entity);
            // The factory receives the converted handle, not the handle passed in.
            return constructors[type].Invoke(entity);
        }

        public EntityType GetEntityType()
        {
            // Answers UNKNOWN without calling native code when there is no handle.
            if (Handle == IntPtr.Zero)
                return EntityType.UNKNOWN;
            return (EntityType)ApiTypeGet(Handle);
        }
    }
}
