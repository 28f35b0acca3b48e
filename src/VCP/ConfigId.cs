/*
 * Splits a configuration id into a profile number and a minor id; only ids 1000 to 4999 carry a
 * profile.
 */
namespace VCP
{
    class ConfigId
    {
        public readonly int MinorId;
        public readonly int FullId;
        public readonly int ProfileNo;
        public readonly bool IsProfileId;

        // Constructor.
        public ConfigId(int id)
        {
            FullId = id;

            IsProfileId = 1000 <= id && id < 5000;

            if (IsProfileId)
            {
                // For example, 3275 gives ProfileNo 3 and MinorId 275.
                ProfileNo = id / 1000;
                MinorId = id % 1000;
            }
            else
            {
                ProfileNo = 0;
                MinorId = id;
            }
        }
    }
}
