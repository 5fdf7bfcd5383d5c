using Melnotro.Ipc2581.PcbProcessing.Objects;

using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    /// <summary>
    /// This class contains a method that creates a Location object from a board point.
    /// 
    /// The Parse method in the class returns a LocationType object which maps off the Location section of the IPC2581 XSD.
    /// </summary>
    public static class LocationExtensions
    {
        /// <summary>
        /// This function creates a Location object based off an BoardPoint reference, which contains the X and Y coordinates.
        /// </summary>
        ///
        /// <param name="boardPoint"> The BoardPoint object that contains the X and Y coordinates of a location. </param>
        ///
        public static LocationType Parse(this BoardPoint boardPoint)
        {
            // The explicit double conversion defined by the measure type decides which units the
            // coordinates are written in.
            return new LocationType
            {
                X = (double)boardPoint.X,
                Y = (double)boardPoint.Y,
            };
        }

    }
}
