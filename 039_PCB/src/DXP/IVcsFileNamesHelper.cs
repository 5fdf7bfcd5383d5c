namespace DXP
{
    // TVcsFileNamesHelper is a static class with all the methods with special marshalling 
    // in the IVcsFileNames interface
    public static class IVcsFileNamesHelper
    {

        // TVcsFileNamesHelper - IVcsFileNames methods with special marshalling
        // Methods with "record", "model" or "out" arguments or return types
        public static void AddStrings(this IVcsFileNames vcsfilenamesIntf, DXP.IVcsFileNames argFileNames)
        {
            // The source list is passed as object, so adding a list to itself is left to the host
            // to handle.
            object LocalArgFileNames = (DXP.IVcsFileNames)argFileNames;
            vcsfilenamesIntf.AddStrings(LocalArgFileNames);

        }

    }

}
