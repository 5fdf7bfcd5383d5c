/*
 * Wraps one dimension of a native sketch section, identified only by the owning section and an
 * integer id. Unlike the constraint wrapper, it holds no native handle; each property calls native
 * code with the section handle and the id. Listing is callback-driven: native code invokes a
 * delegate once per dimension id or per reference, and the delegate appends to a list that is read
 * after the call returns. An id of -1 marks a wrapper with no dimension, either after Delete or
 * when the creating constructor rejected its arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
	public class ProSectionDimension
	{
		public enum DimensionType
		{
			UNKNOWN = -1,
			NONE = 0,
			LINE = 1,
			LINE_POINT = 2,
			DIM_RAD = 3,
			DIM_DIA = 4,
			LINE_LINE = 5,
			PNT_PNT = 6,
			PNT_PNT_HORIZ = 7,
			PNT_PNT_VERT = 8,
			AOC_AOC_TAN_HORIZ = 9,
			AOC_AOC_TAN_VERT = 10,
			ARC_ANGLE = 11,
			LINES_ANGLE = 12,
			LINE_AOC = 13,
			LINE_CURVE_ANGLE = 14,
			CONIC_PARAM = 15,
			EXT_APP = 16,
			LIN_MULTI_OFFSET = 17,
			PNT_OFFSET = 18,
			ELLIPSE_X_RADIUS = 19,
			ELLIPSE_Y_RADIUS = 20,
			DIM3_PNT_ANGLE = 21,
			DIA_LINEAR = 22,
			PNT_PNT_ORI = 23,
			AOC_AOC_ORI = 24,
			TOT_INC_ANG = 25,
		}

		/// <summary>
		/// Callback signatures that the native enumerators invoke, once per id, or once per
		/// reference with its point type as an int.
		/// </summary>
		private delegate void DimensionIdCallBack(int id);
		delegate void ReferenceIdCallback(int referenceId, int pointType);

		/// <summary>
		/// Shared by every caller. GetSectionDimensions replaces it at the start of each call and
		/// reads it after the native enumeration returns.
		/// </summary>
		static private List<int> visitedDimensions;
		class Api
		{
			/// <summary>
			/// entityIds and pointTypes are parallel arrays of length numIds, and the placement
			/// point is passed as a two-element X, Y array.
			/// </summary>
			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static extern public int ProSecDimWrapper_Create(IntPtr/*ProSection*/ section, int[] entityIds, int[] pointTypes, int numIds, int dimentionType, double[] placePoint2D);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static extern public void ProSecDimWrapper_Delete(IntPtr/*ProSection*/ section, int dimensionId);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static extern public void ProSecDimWrapper_ValueSet(IntPtr/*ProSection*/ section, int dimensionId, double value);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static extern public double ProSecDimWrapper_ValueGet(IntPtr/*ProSection*/ section, int dimensionId);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static extern public int ProSecDimWrapper_TypeGet(IntPtr section, int dimensionId);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static extern public void ProSecDimWrapper_LocationGet(IntPtr/*ProSection*/ section, int dimensionId, double[] location);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static extern public void ProSecDimWrapper_ReferencesGet(IntPtr/*ProSection*/ section, int dimensionId, ReferenceIdCallback action);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static extern public void ProSecDimWrapper_IdsGet(IntPtr/*ProSection*/ section,DimensionIdCallBack action);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static extern public void ProSecDimWrapper_DiameterSet(IntPtr section, int dimensionId);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]

			static extern public void ProSecDimWrapper_DiameterClear(IntPtr section, int dimensionId);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static extern public int ProSecDimWrapper_DiameterInquire(IntPtr section, int dimensionId);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static extern public void ProSecDimWrapper_Strengthen(IntPtr section, int dimensionId);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static extern public void ProSecDimWrapper_LockSet(IntPtr section, int dimensionId, int isLocked);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static extern public int ProSecDimWrapper_IsLocked(IntPtr section, int dimensionId);
		};

		/// <summary>
		/// Called by native code once per dimension id during ProSecDimWrapper_IdsGet.
		/// </summary>
		private static void VisitDimensionAction(int id)
		{
			visitedDimensions.Add(id);

		}		
		public static List<ProSectionDimension> GetSectionDimensions(ProSection section)
		{
			// Reset before enumerating, so ids from an earlier call do not carry over.
			visitedDimensions = new List<int>();
			DimensionIdCallBack action = new DimensionIdCallBack(ProSectionDimension.VisitDimensionAction);
			Api.ProSecDimWrapper_IdsGet(section.Handle, action);

			// Each collected id becomes a wrapper bound to the same section; a section with no
			// dimensions gives an empty list.
			return visitedDimensions.Select(i => new ProSectionDimension(section, i)).ToList();
		}

		/// <summary>
		/// -1 means no native dimension is attached.
		/// </summary>
		int dimensionId = -1;
		private ProSection ownerSection;
		/// <summary>
		/// Refilled on each References get by VisitReferenceAction.
		/// </summary>
		List < ProSection.Reference> references = new List<ProSection.Reference>();
		
	
		/// <summary>
		/// entityIds[i] pairs with pointTypes[i]. E.g. ids {3, 5} with two point types pass numIds
		/// = 2, and the id that native code returns is stored.
		/// </summary>
		public ProSectionDimension(ProSection section, int[] entityIds, ProSection.SectionPointType[] pointTypes, DimensionType dimentionType, Point2D placePoint)
		{
			// On mismatched lengths the constructor returns early: dimensionId stays -1 and
			// ownerSection stays null. Delete then does nothing, and the other properties would
			// dereference a null section.
			if (entityIds.Length != pointTypes.Length)
			{
				return;
			}
			this.ownerSection = section;			
			int[] pointTypesInts = pointTypes.Select(v => (int)v).ToArray();
			dimensionId = Api.ProSecDimWrapper_Create(section.Handle, entityIds, pointTypesInts, entityIds.Length, (int)dimentionType, new double[]{ placePoint.X, placePoint.Y });
		}

		public ProSectionDimension(ProSection section,int dimId)
		{
			this.ownerSection = section;
			this.dimensionId = dimId;
		}

		/// <summary>
		/// Guarded by the -1 sentinel and reset to it afterwards, so a second call does nothing.
		/// </summary>
		public void Delete()
		{
			if (dimensionId < 0)
			{
				return;
			}
			Api.ProSecDimWrapper_Delete(ownerSection.Handle, dimensionId);
			dimensionId = -1;
		}

		public int DimensionId
		{
			get { return dimensionId; }
		}

		public double DimensionValue
		{
			get {
				return Api.ProSecDimWrapper_ValueGet(ownerSection.Handle, dimensionId);
			}
			set
			{				
				Api.ProSecDimWrapper_ValueSet(ownerSection.Handle, dimensionId,value);
			}
		}


		public DimensionType DimType
		{
			get
			{
				return (DimensionType)Api.ProSecDimWrapper_TypeGet(ownerSection.Handle, dimensionId);
			}
		}
		
		public Point2D Location
		{
			get
			{
				double[] location = new double[2];
				Api.ProSecDimWrapper_LocationGet(ownerSection.Handle, dimensionId, location);
				return new Point2D(location[0], location[1]);
			}
		}
		
		/// <summary>
		/// Replaces the references field with a new list, lets the native callback fill it, and
		/// returns it. A later get makes another list and leaves earlier returned lists unchanged.
		/// </summary>
		public List<ProSection.Reference> References
		{
			get
			{
				references = new List<ProSection.Reference>();
				ReferenceIdCallback action = new ReferenceIdCallback(VisitReferenceAction);
				Api.ProSecDimWrapper_ReferencesGet(ownerSection.Handle, dimensionId, action);
				return references;
			}
		}
		
		/// <summary>
		/// An instance method, so the callback appends to this wrapper's own references list.
		/// </summary>
		private void VisitReferenceAction(int referenceId, int pointType)
		{
			references.Add(new ProSection.Reference
			{
				Id = referenceId,
				PointType = (ProSection.SectionPointType)pointType
			});
		}

		/// <summary>
		/// Any non-zero native result counts as a diameter dimension.
		/// </summary>
		public bool IsDiameter
		{
			get
			{				
				if (Api.ProSecDimWrapper_DiameterInquire(ownerSection.Handle, dimensionId) != 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			// true sets diameter mode and false clears it, through two separate native calls.
			set
			{				
				if (value)
				{
					Api.ProSecDimWrapper_DiameterSet(ownerSection.Handle, dimensionId);
				}
				else
				{
					Api.ProSecDimWrapper_DiameterClear(ownerSection.Handle, dimensionId);
				}
			}
		}

		public void SetStrengthen()
		{
			Api.ProSecDimWrapper_Strengthen(ownerSection.Handle, dimensionId);
		}

		/// <summary>
		/// The getter treats any non-zero value as locked; the setter sends 1 or 0.
		/// </summary>
		public bool Locked
		{
			get
			{
				if(Api.ProSecDimWrapper_IsLocked(ownerSection.Handle,dimensionId)!=0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				Api.ProSecDimWrapper_LockSet(ownerSection.Handle,dimensionId,value?1:0);
			}
		}
	}
}
