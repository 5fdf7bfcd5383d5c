using Melnotro.Designer;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Hashes are returned as strings; for a missing file the result is the literal "0", so callers
    /// can compare without a null check.
    /// </summary>
    public interface IHashingService
    {
        /// <summary>
        /// Computes the hash of the file, if it exists. Returns "0" if it doesn't exist.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        string CalculateFileHash(string fileName);

        /// <summary>
        /// Computes the hash of the string.
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        string CalculateStringHash(string str);

        /// <summary>
        /// Calculates a hash for a STEP 3D model stored in the provided file. This changes
        /// unstable STEP headers with dynamic timestamps to static values beforehand.
        /// </summary>
        string CalculateStableStep3dModelFileHash(string fileName);
    }

}
