/*
 * Each option is one bit of a ulong, so options combine with | and are tested with &. IO_id passes
 * IO_ECODRIVE_IO this way to the OverSpeed descriptor.
 */
namespace VCPLibrary
{
    /// <summary>
    /// Option bits of an I/O descriptor. Bits 0 and 4 (values 1 and 16) are left free for the
    /// averaging type.
    /// </summary>
    public static class Funcs
    {
        /// <summary>
        /// Of the catalogue entries, only OverSpeed carries this bit.
        /// </summary>
        public const ulong IO_ECODRIVE_IO = 1UL << 1;
        public const ulong IO_CALL_ON_RISING = 1UL << 2;
        public const ulong IO_CALL_ON_FALLING = 1UL << 3;
        public const ulong IO_CALL_ON_LOW_SPEED = 1UL << 5;
        public const ulong IO_CALL_ON_HIGH_SPEED = 1UL << 6;
        public const ulong IO_CALL_ON_CHANGE = 1UL << 7;
        public const ulong IO_CALL_ON_HYSTERESIS = 1UL << 8;
        public const ulong IO_CALL_ON_THRESHOLD = 1UL << 9;
        public const ulong IO_CALL_ON_DELTA_THRESHOLD = 1UL << 10;
        public const ulong IO_CALL_ON_CHANGE_ANALOG = 1UL << 11;
        public const ulong IO_ALWAYS_CALL = 1UL << 12;
        public const ulong IO_BUTTON = 1UL << 13;
        public const ulong IO_CHANGE = 1UL << 14;
        public const ulong IO_HYSTERESIS = 1UL << 15;
        /// <summary>
        /// Bit 16 is also unused, since IO_HYSTERESIS is bit 15 and this constant is bit 17.
        /// </summary>
        public const ulong IO_DELTA_PARAM = 1UL << 17;
        public const ulong IO_LCV_PARAM = 1UL << 18;
        public const ulong IO_DXP_PARAM = 1UL << 19;
        public const ulong IO_CAN_PARAM = 1UL << 20;
    }
}
