using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// [Counter hole diameter on depth]
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class CounterHoleDiameterOnDepth : ICounterHoleDiameterOnDepth
    {
        /// <summary>
        /// Backing structure holding a depth, a diameter and a material for one step of a counter
        /// hole.
        /// </summary>
        private SCounterHoleDiameterOnDepth data;

        public CounterHoleDiameterOnDepth()
        {

        }

        /// <summary>
        /// Copies the structure by value.
        /// </summary>
        public CounterHoleDiameterOnDepth( SCounterHoleDiameterOnDepth argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// A null source leaves the depth and diameter at zero and the material at its zero member.
        /// </summary>
        public CounterHoleDiameterOnDepth(ICounterHoleDiameterOnDepth argVal)
        {
            if(argVal == null)
                return;

            // Values are copied as given. Neither depth nor diameter is checked for sign or range,
            // and nothing ties them to each other.
            data.Depth = argVal.GetDepth();
            data.Diameter = argVal.GetDiameter();
            data.Material = argVal.GetMaterial();
        }
        
        /// <summary>
        /// [Counter hole diameter on depth]
        /// </summary>
        public SCounterHoleDiameterOnDepth Data
        {
            // Returns a copy; setting fields on the returned value does not change this object.
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }
        
        /// <summary>
        /// [Counter hole diameter on depth]
        /// </summary>
        public int Depth
        {
            get
            {
                return data.Depth;
            }
            set
            {
                data.Depth = value;
            }
        }
        
        /// <summary>
        /// [Counter hole diameter on depth]
        /// </summary>
        public int Diameter
        {
            get
            {
                return data.Diameter;
            }
            set
            {
                data.Diameter = value;
            }
        }
        
        /// <summary>
        /// [Counter hole diameter on depth]
        /// </summary>
        public TCounterHoleMaterial Material
        {
            get
            {
                return data.Material;
            }
            set
            {
                data.Material = value;
            }
        }
        /// <summary>
        /// [Counter hole diameter on depth]
        /// </summary>
        public int GetDepth()
        {            
            return data.Depth;
        }
        /// <summary>
        /// [Counter hole diameter on depth]
        /// </summary>
        public int GetDiameter()
        {            
            return data.Diameter;
        }
        /// <summary>
        /// [Counter hole diameter on depth]
        /// </summary>
        public TCounterHoleMaterial GetMaterial()
        {            
            return data.Material;
        }
    }
}
