/*
 * Identifies a default manufacturer by nullable id and name.
 */
using System;

namespace Melnotro.ActiveManufacturing.Manufacturers
{
    public interface IAmfDefaultManufacturerSelector
    {
        Guid? ManufacturerId { get; }

        string ManufacturerName { get; }
    }
}
