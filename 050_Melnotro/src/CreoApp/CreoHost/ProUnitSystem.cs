using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CreoApp.CreoHost
{
    /// <summary>
    /// The unit system of a model: its principal units by kind (length, mass, ...). The principal
    /// length unit decides how model coordinates convert to board units.
    /// </summary>
    public class ProUnitSystem : CreoApiObject
    {
        /// <summary>Kind of a principal unit; passed to the native side as int.</summary>
        public enum ProUnitType
        {
            LENGTH = 0,
            MASS = 1,
            FORCE = 2,
            TIME = 3,
            TEMPERATURE = 4,
            ANGLE = 5,
        }

        const string LibraryName = "Melnotro.Designer.PtcCreo.HostLib.dll";

        /// <summary>The Creo option naming the length unit of new models (unit_inch, unit_mm, unit_cm, unit_meter, unit_foot).</summary>
        const string LengthUnitOption = "pro_unit_length";

        [DllImport(LibraryName, EntryPoint = "ProUnitsystemWrapper_ModelGet", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiModelGet(IntPtr model);
        [DllImport(LibraryName, EntryPoint = "ProUnitsystemWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiFree(IntPtr unitSystem);
        [DllImport(LibraryName, EntryPoint = "ProUnitsystemWrapper_UnitGet", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiUnitGet(IntPtr unitSystem, int unitType);
        [DllImport(LibraryName, EntryPoint = "ProUnitsystemWrapper_LengthUnitSet", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiLengthUnitSet(IntPtr model, string unitName);

        ProUnitSystem(IntPtr handle) : base(handle, ApiFree)
        {
        }

        public static ProUnitSystem GetModelUnitSystem(ProModel model)
        {
            IntPtr handle = ApiModelGet(model.Handle);
            if (handle == IntPtr.Zero)
                throw new InvalidOperationException($"Model '{model.ModelName}' has no unit system.");
            return new ProUnitSystem(handle);
        }

        public ProUnit GetUnit(ProUnitType unitType)
        {
            return new ProUnit(ApiUnitGet(Handle, (int)unitType));
        }

        /// <summary>
        /// Gives the model the length unit the Creo configuration names for new models. False when no
        /// unit is configured or the model already has it; throws when the unit cannot be set.
        /// </summary>
        public static bool ApplyConfiguredPrincipalUnits(ProModel model)
        {
            string unit = ConfiguredLengthUnit();
            if (string.IsNullOrEmpty(unit))
                return false;
            return SetLengthUnit(model, unit);
        }

        /// <summary>
        /// Gives the target model the source model's length unit. False when they already match; throws
        /// when the unit cannot be set.
        /// </summary>
        public static bool EnsurePrincipalUnitsMatch(ProModel source, ProModel target)
        {
            return SetLengthUnit(target, GetModelUnitSystem(source).GetUnit(ProUnitType.LENGTH).UnitItemName);
        }

        static bool SetLengthUnit(ProModel model, string unit)
        {
            if (string.Equals(GetModelUnitSystem(model).GetUnit(ProUnitType.LENGTH).UnitItemName, unit, StringComparison.OrdinalIgnoreCase))
                return false;
            var status = (ProError)ApiLengthUnitSet(model.Handle, unit);
            if (status != ProError.PRO_TK_NO_ERROR)
                throw new InvalidOperationException($"Cannot set the length unit '{unit}' of '{model.ModelName}' ({status}).");
            return true;
        }

        static string ConfiguredLengthUnit()
        {
            switch (CreoApplication.GetParameterAsString(LengthUnitOption).Trim().ToLowerInvariant())
            {
                case "unit_inch": return "in";
                case "unit_mm": return "mm";
                case "unit_cm": return "cm";
                case "unit_meter": return "m";
                case "unit_foot": return "ft";
                default: return null;
            }
        }
    }

    /// <summary>A unit of a unit system, known by its name (in, mm, cm, m, ft for lengths).</summary>
    public class ProUnit : CreoApiObject
    {
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProUnitWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiFree(IntPtr unit);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProUnitWrapper_NameGet", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiNameGet(IntPtr unit, StringBuilder buffer, int capacity);

        public ProUnit(IntPtr handle) : base(handle, ApiFree)
        {
        }

        public string UnitItemName
        {
            get
            {
                var buffer = new StringBuilder(40);
                ApiNameGet(Handle, buffer, buffer.Capacity);
                return buffer.ToString();
            }
        }
    }
}
