/*
 * Stores three integers, Ind1, Ind2 and Ind3, in a private record and exposes them both as
 * read-write properties and through the IMeshTriangle getters. The interface constructor copies
 * the three values by calling those getters on the source in order, so any IMeshTriangle
 * implementation can be turned into this class.
 */
using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    [ClassInterface(ClassInterfaceType.None)]
    public class MeshTriangle : IMeshTriangle
    {
        private SMeshTriangle data;

        public MeshTriangle()
        {

        }

        public MeshTriangle( SMeshTriangle argVal)
        {
            data = argVal;
        }

        public MeshTriangle(IMeshTriangle argVal)
        {
            // A null source returns early, leaving the same state as the parameterless
            // constructor.
            if(argVal == null)
                return;

            data.Ind1 = argVal.GetInd1();
            data.Ind2 = argVal.GetInd2();
            data.Ind3 = argVal.GetInd3();
        }
        
        public SMeshTriangle Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }
        
        public int Ind1
        {
            get
            {
                return data.Ind1;
            }
            // No range or duplicate check is made, so negative or repeated values are stored as
            // given.
            set
            {
                data.Ind1 = value;
            }
        }
        
        public int Ind2
        {
            get
            {
                return data.Ind2;
            }
            set
            {
                data.Ind2 = value;
            }
        }
        
        public int Ind3
        {
            get
            {
                return data.Ind3;
            }
            set
            {
                data.Ind3 = value;
            }
        }
        public int GetInd1()
        {            
            return data.Ind1;
        }
        public int GetInd2()
        {            
            return data.Ind2;
        }
        public int GetInd3()
        {            
            return data.Ind3;
        }
    }
}
