using Melnotro.Data.Dimensional.Properties;
using System;

namespace Melnotro.Data.Dimensional
{
    partial struct ElectricResistancePerUnitLengthPicoohmPerInchValue
    {
        #region Properties from IDimValue

        DimUnitId IDimValue.DimUnitId
        {
            // The unit enum is cast straight to the id, so the two enums have to hold the same
            // numeric values.
            get { return (DimUnitId)Unit; }
        }

        IDimUnit IDimValue.DimUnit
        {
            // The unit is looked up in DimUnitRepository on every read; the picoohm per inch id
            // has to be registered there.
            get { return DimUnitRepository.Units[(DimUnitId)Unit]; }
        }

        #endregion

        #region IDimValue Instance methods

        /// <summary>
        /// Tests whether this value can be converted to the specified other dimensional unit.
        /// </summary>
        /// <param name="dimUnitId">Dimensional unit id of the target unit.</param>
        /// <returns>Indicates whether the conversion can be performed.</returns>
        public bool CanConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.CanConvert((DimUnitId)Unit, dimUnitId);
        }

        /// <summary>
        /// Converts this value to another value with a dimensional unit.
        /// </summary>
        /// <param name="dimUnitId">The target unit.</param>
        /// <returns>The converted value.</returns>
        IDimValue IDimValue.ConvertTo(DimUnitId dimUnitId)
        {
            return DimUnitConverter.Convert(this, dimUnitId);
        }

        /// <summary>
        /// Automatically selects the most appropriate dimensional unit (if there's any).
        /// </summary>
        /// <param name="preferredSystem">The preferred unit system.
        /// Not all unit types have different metric/imperial representations so this parameter affects only
        /// those who have one, eg. <see cref="LengthUnit"/></param>
        /// <returns>This value with the most appropriate automatically selected dimensional unit.</returns>
        IDimValue IDimValue.AutoSelectUnit(UnitSystem preferredSystem)
        {
            // No automatic unit choice is made: this type always holds one fixed unit, so it
            // returns itself whatever preferredSystem is.
            return this;
        }

        #endregion
    }
}
