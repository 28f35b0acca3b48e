using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VCP.Tests
{
    /// <summary>
    /// Module1's store is shared by the whole program, so each test starts from a cleared store.
    /// </summary>
    static unsafe class Store
    {
        public static void Clear()
        {
            Module1.memset(Module1.base_config, 0, (uint)sizeof(_base_config));
            Module1.memset(Module1.profiles, 0, (uint)(5 * sizeof(profile)));
            Module1.profile_for_config = Module1.profiles;
            Module1.ecoDrivingEnabled = false;
            Module1.authorizedIDsEnabled = false;
            VCPLibrary.HardwareVersion.Current = new VCPLibrary.HardwareVersion(VCPLibrary.HW.VCPU_0);
        }

        public static byte* Base
        {
            get { return (byte*)Module1.base_config; }
        }

        public static byte* Profile(int no)
        {
            return (byte*)(Module1.profiles + no - 1);
        }
    }
}
