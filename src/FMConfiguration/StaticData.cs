namespace FMConfiguration
{
    internal static class StaticData
    {
        // The configuration as it stood when PROFILE_storeReferenceFile was last called.
        public static ConfigFile RefFile;
    }
}
