/*
 * Maps each unit system to its automatic precision setting, using data-contract item, key and
 * value names for serialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Melnotro.Data.Dimensional;

[CollectionDataContract(ItemName = "AutoPrecision", KeyName = "System", ValueName = "Auto",Namespace = "http://melnotro.com/ns/Data/Dimensional")]
public class AutoPrecisionDictionary: Dictionary<UnitSystem, DimUnitAutoPrecision>
{
		
}
