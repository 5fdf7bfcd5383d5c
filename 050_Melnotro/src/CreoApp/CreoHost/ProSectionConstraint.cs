/*
 * Wraps one constraint of a native sketch section. Instances come from the static factories.
 * Create looks up an existing constraint by id; CreateNew asks native code to add a constraint on
 * one or two selections and then looks it up by the id it returns. The wrapper keeps the native
 * handle for reading type, status and references. It also keeps the owning section and id, because
 * Deny and Delete address the constraint through the section rather than through the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
	public class ProSectionConstraint : CreoApiObject
	{
		class Api
		{
			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern IntPtr ProSecConstrWrapper_ConstraintsGet(IntPtr /*ProSection*/ section, int constraintId);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern void ProSecConstrWrapper_Free(IntPtr /*ProSecConstr*/ sectionConstraint);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern int ProSecConstrWrapper_TypeGet(IntPtr /*ProSecConstr*/ sectionConstraint);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern int ProSecConstrWrapper_StatusGet(IntPtr /*ProSecConstr*/ sectionConstraint);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern int ProSecConstrWrapper_NumRefsGet(IntPtr /*ProSecConstr*/ sectionConstraint);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern int ProSecConstrWrapper_RefIdGet(IntPtr /*ProSecConstr*/ sectionConstraint, int refIndex);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern int ProSecConstrWrapper_RefSenseGet(IntPtr /*ProSecConstr*/ sectionConstraint, int refIndex);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern void ProSecConstrWrapper_Deny(IntPtr /*ProSection*/ section, int constraintId);
			
			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern int ProSecConstrWrapper_CreateOne(IntPtr /*ProSection*/ section, /*ProSelection*/IntPtr selection, int constraintType);
			
			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern int ProSecConstrWrapper_CreateTwo(IntPtr /*ProSection*/ section, /*ProSelection*/IntPtr selection0, /*ProSelection*/IntPtr selection1, int constraintType);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern void ProSecConstrWrapper_Delete(IntPtr /*ProSection*/ section, int constraintId);
		};

		/// <summary>
		/// Held for Deny, which calls native code with the section handle and this id rather than
		/// with the constraint handle.
		/// </summary>
		private ProSection owner;
		private int constraintId;

		/// <summary>
		/// Private, so every instance goes through Create, which filters out zero handles.
		/// </summary>
		private ProSectionConstraint(IntPtr /*ProSecConstr*/ handle, ProSection section, int constrId) : base(handle,ProSectionConstraint.Api.ProSecConstrWrapper_Free)
		{
			this.owner = section;
			this.constraintId = constrId;
		}

		/// <summary>
		/// Returns null when native code gives a zero handle for the id, e.g. for an id that is not
		/// in the section.
		/// </summary>
		public static ProSectionConstraint Create(ProSection section, int constraintId)
		{
			IntPtr handle = ProSectionConstraint.Api.ProSecConstrWrapper_ConstraintsGet(section.Handle, constraintId);
			if (handle == IntPtr.Zero)
			{
				return null;
			}
			return new ProSectionConstraint(handle, section, constraintId);
		}

		/// <summary>
		/// A non-negative return is the new constraint id and is then looked up; a negative return
		/// is taken as failure. Null therefore covers both a failed creation and a failed lookup.
		/// </summary>
		public static ProSectionConstraint CreateNew(ProSection section, ProSelection selection, ProConstraintType constraintType)
		{
			int result = ProSectionConstraint.Api.ProSecConstrWrapper_CreateOne(section.Handle, selection.Handle, (int)constraintType);
			if (result >= 0)
			{
				return Create(section,result);
			}
			return null;
		}

		/// <summary>
		/// Same flow as the one-selection overload, with the two selections passed in order.
		/// </summary>
		public static ProSectionConstraint CreateNew(ProSection section, ProSelection selection0, ProSelection selection1, ProConstraintType constraintType)
		{
			int result = ProSectionConstraint.Api.ProSecConstrWrapper_CreateTwo(section.Handle, selection0.Handle, selection1.Handle, (int)constraintType);
			if (result >= 0)
			{
				return Create(section, result);
			}
			return null;
		}

		/// <summary>
		/// Static and addressed by id: wrappers already made for that id are not updated and keep
		/// their handles.
		/// </summary>
		public static void Delete(ProSection section, int constraintId)
		{
			ProSectionConstraint.Api.ProSecConstrWrapper_Delete(section.Handle, constraintId);
		}

		/// <summary>
		/// Values must match the native integers, since they are cast directly. Implicit numbering
		/// continues from the last explicit value: SAME_POINT is 0 through COLLINEAR_LINES at 9,
		/// SAME_X_COORD is 31, and EQUAL_CURVATURE is 36.
		/// </summary>
		public enum ProConstraintType
		{
			TYPE_UNKNOWN = -1,
			SAME_POINT,
			HORIZONTAL_ENT,
			VERTICAL_ENT,
			PNT_ON_ENT,
			TANGENT_ENTS,
			ORTHOG_ENTS,
			EQUAL_RADII,
			PARALLEL_ENTS,
			EQUAL_SEGMENTS,
			COLLINEAR_LINES,
			SYMMETRY = 14,
			SAME_COORD = 17,
			SAME_Y_COORD = 30,
			SAME_X_COORD,
			MIDDLE_POINT = 35,
			EQUAL_CURVATURE
		}

		public ProConstraintType ConstraintType
		{
			get
			{
				return (ProConstraintType)ProSectionConstraint.Api.ProSecConstrWrapper_TypeGet(this.Handle);
			}
		}

		/// <summary>
		/// DENIED is 0 and ENABLED is 1, matching the native status integer.
		/// </summary>
		public enum Status
		{
			DENIED,
			ENABLED
		}

		public Status ConstraintStatus
		{
			get
			{
				return (Status)ProSectionConstraint.Api.ProSecConstrWrapper_StatusGet(this.Handle);
			}
		}

		/// <summary>
		/// Asks for the count first, then queries the id and point sense for each index from 0 to
		/// count-1. A new array is built on every get, and zero references give an empty array.
		/// </summary>
		public ProSection.Reference[] References
		{
			get
			{
				int numRefs = Api.ProSecConstrWrapper_NumRefsGet(this.Handle);
				ProSection.Reference[] result = new ProSection.Reference[numRefs];
				for (int i = 0; i < numRefs;++i)
				{
					result[i] = new ProSection.Reference
					{
						Id = Api.ProSecConstrWrapper_RefIdGet(Handle,i),
						PointType = (ProSection.SectionPointType)Api.ProSecConstrWrapper_RefSenseGet(Handle,i)
					};
				}
				return result;
			}
		}

		/// <summary>
		/// Uses the stored section and id instead of this.Handle.
		/// </summary>
		public void Deny()
		{
			ProSectionConstraint.Api.ProSecConstrWrapper_Deny(owner.Handle, constraintId);
		}
	}
}
