using System;
using System.Resources;

/// <summary>
/// The configuration store: the base configuration and the four profiles, with profile 4's
/// defaults behind them. They live in memory from malloc, which never moves, so the pointers
/// handed out stay valid.
/// </summary>
internal unsafe partial class Module1
{
    internal static readonly _base_config* base_config = (_base_config*)memset(malloc((uint)sizeof(_base_config)), 0, (uint)sizeof(_base_config));

    // profiles[0..3] are profiles 1 to 4 (ConfigId.ProfileNo - 1); profiles[4] holds profile 4's defaults.
    internal static readonly profile* profiles = (profile*)memset(malloc((uint)(5 * sizeof(profile))), 0, (uint)(5 * sizeof(profile)));

    internal static profile* profile_for_config = profiles;

    internal static ref profile profile4 => ref profiles[3];

    internal static ref profile profile4_default => ref profiles[4];

    internal static readonly ResourceManager rm = new ResourceManager("VCP.Strings", typeof(Module1).Assembly);

    internal static bool ecoDrivingEnabled;
    internal static bool authorizedIDsEnabled;
    internal static bool ecoDriveSupported;
    internal static bool gsmTrackingWarned;

    [STAThread]
    internal static int Main(string[] args)
    {
        return main(args);
    }

    /// <summary>
    /// Every parameter that PROFILE_get answers: the base ids and the ids 1000..4999 of each
    /// profile.
    /// </summary>
    internal static ConfigFile getCurrentConfig()
    {
        ConfigFile result;
        int id;

        result = new ConfigFile();
        for (id = 0; id <= 21499; id++) {
            addParameter(result, id);
        }
        return result;
    }

    /// <summary>
    /// Adds id with the bytes PROFILE_get writes for it. The text fields are copied at their
    /// record length and the slot ids at the width reported through size; every other field is as
    /// wide as what PROFILE_get writes, found by reading it into a buffer of zeros and one of 0xFF.
    /// </summary>
    private static void addParameter(ConfigFile cfg, int id)
    {
        VCP.ConfigId cfgId;
        profile* prof;
        byte[] data;
        sbyte* zeros = stackalloc sbyte[256];
        sbyte* ones = stackalloc sbyte[256];
        sbyte size;
        int width;
        int i;

        cfgId = new VCP.ConfigId(id);
        prof = cfgId.IsProfileId ? profiles + cfgId.ProfileNo - 1 : null;
        width = textWidth(cfgId);
        memset(zeros, 0, 256);
        memset(ones, 0xFF, 256);
        size = 0;
        if (PROFILE_get(ones, cfgId, &size, base_config, prof) == 0) {
            return;
        }
        size = unchecked((sbyte)width);
        PROFILE_get(zeros, cfgId, &size, base_config, prof);
        if (width == 0) {
            width = size;
        }
        if (width == 0) {
            for (i = 0; i < 256; i++) {
                if (zeros[i] != 0 || ones[i] != -1) {
                    width = i + 1;
                }
            }
        }
        data = new byte[width];
        for (i = 0; i < width; i++) {
            data[i] = (byte)zeros[i];
        }
        cfg.SetElement(id, data);
    }

    private static int textWidth(VCP.ConfigId cfgId)
    {
        int id = cfgId.MinorId;

        if (cfgId.IsProfileId) {
            return id == 131 ? 131 : 0;
        }
        if (id >= 101 && id <= 103) {
            return 33;
        }
        if (id == 110 || id == 111) {
            return 41;
        }
        if ((id >= 130 && id <= 141) || id == 750) {
            return 17;
        }
        return 0;
    }

    internal static bool testEcoDrivingEnabled()
    {
        int p;
        int i;

        ecoDriveSupported = false;
        for (p = 0; p < 4; p++) {
            for (i = 0; i < 80; i++) {
                detectEcoDriveIO(profiles + p, i);
            }
        }
        return ecoDriveSupported;
    }

    internal static void VCP_disableUnneededIOs(ResourceManager rm)
    {
        int p;
        int i;

        for (p = 0; p < 4; p++) {
            for (i = 0; i < 80; i++) {
                disableUnavailableIO(profiles + p, i);
            }
        }
    }

    /// <summary>
    /// While authorized IDs are off, clears their 12-byte table (ids 900..999 and 20000..20499).
    /// </summary>
    internal static void VCP_disableUnneededParams()
    {
        if (!VCP_isAuthorizedIDsEnabled()) {
            memset((byte*)base_config + 15072, 0, 600 * 12);
        }
    }
}
