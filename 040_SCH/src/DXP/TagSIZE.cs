/*
 * Wraps a StagSIZE holding Cx and Cy behind ItagSIZE, reachable both as properties and as getters
 * that share one private field.
 */
using System.Runtime.InteropServices;

namespace DXP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class TagSIZE : ItagSIZE
    {
        private StagSIZE data;

        public TagSIZE() { }
        
        public TagSIZE(StagSIZE argVal)
        {
            data = argVal;
        }
        
        /// <summary>
        /// Copies Cx, then Cy, from argVal's getters. With a null argVal it returns first, so both
        /// keep data's default.
        /// </summary>
        public TagSIZE(ItagSIZE argVal)
        {
            if (argVal == null) return;
            data.Cx = argVal.GetCx();
            data.Cy = argVal.GetCy();
        }

        public StagSIZE Data
        {
            get { return data; }
            set { data = value; }
        }

        public int Cx
        {
            get { return data.Cx; }
            set { data.Cx = value; }
        }

        public int Cy
        {
            get { return data.Cy; }
            set { data.Cy = value; }
        }

        public int GetCx()
        {
            return data.Cx;
        }

        public int GetCy()
        {
            return data.Cy;
        }
    }
}
