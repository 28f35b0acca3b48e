using VCPLibrary;
using System;
using System.Collections.Generic;

namespace VCP
{
    /// <summary>
    /// Describes one input or output: a resource key for its display name, its id, a size callback,
    /// an availability callback and an option bit mask.
    /// </summary>
    class IODescriptor
    {
        public delegate int IOSize();   // Function the returns size.
        /// <summary>
        /// The availability result is marshalled as a one-byte boolean when the delegate crosses
        /// into unmanaged code.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public delegate bool Availability();
        public readonly IODescriptor.Availability Avail;
        public enum Averaging
        {
            None,
            Average,
            Debounce
        }

        protected readonly IOSize size;
        /// <summary>
        /// Size is computed by the callback on each read, so it can change while the descriptor
        /// lives.
        /// </summary>
        public int Size { get { return size(); } }
        protected readonly string Name;
        protected readonly int Id;
        protected readonly ulong Options;

        public IODescriptor(int id, string name, IOSize size, Availability availability, ulong options)
        {
            Id = id;
            Name = name;
            this.size = size;
            Avail = availability;
            Options = options;
        }

        public IODescriptor(int id, string name, IOSize size, Availability availability)
            : this(id, name, size, availability, 0)
        {
        }

        /// <summary>
        /// The base class ignores id and always returns the single localized name, which is null if
        /// the resource key is missing.
        /// </summary>
        public virtual String GetIName(int id, System.Resources.ResourceManager rm)
        {
            return rm.GetString(Name);
        }

        public virtual List<string> GetINames(System.Resources.ResourceManager rm)
        {
            List<string> l = new List<string>();
            l.Add(rm.GetString(Name));
            return l;
        }

        public virtual List<int> GetIds()
        {
            List<int> l = new List<int>();
            l.Add(Id);
            return l;
        }

        public virtual int GetId(String iName, System.Resources.ResourceManager rm)
        {
            return Id;
        }

        public bool IsEcoDrive
        {	// Is this entry a IO eco drive?
            get
            {
                return (Options & Funcs.IO_ECODRIVE_IO) != 0;
            }
        }

        public bool UsesSMS
        {	// Does this IO use a SMS?
            get
            {
                // True if any of the call-on flags is set, so it also covers the single-flag
                // properties below.
                return (Options & (Funcs.IO_CALL_ON_RISING |
                                   Funcs.IO_CALL_ON_FALLING |
                                   Funcs.IO_CALL_ON_LOW_SPEED |
                                   Funcs.IO_CALL_ON_HIGH_SPEED |
                                   Funcs.IO_CALL_ON_CHANGE |
                                   Funcs.IO_CALL_ON_HYSTERESIS |
                                   Funcs.IO_CALL_ON_THRESHOLD |
                                   Funcs.IO_CALL_ON_DELTA_THRESHOLD |
                                   Funcs.IO_CALL_ON_CHANGE_ANALOG)) != 0;
            }
        }

        public bool UsesSMSOnChange
        {	// Does this integer IO use a SMS when it changes?
            get
            {
                return (Options & Funcs.IO_CALL_ON_CHANGE) != 0;
            }
        }

        public bool UsesCallOnChange
        {   // Does this IO use Call On Change?
            get
            {
                // Reads IO_ALWAYS_CALL, not IO_CALL_ON_CHANGE, so it can differ from
                // UsesSMSOnChange.
                return (Options & Funcs.IO_ALWAYS_CALL) != 0;
            }
        }

        public bool UsesCallOnHysteresis
        {   // Does this IO use Call On Hysteresis?
            get
            {
                return (Options & Funcs.IO_CALL_ON_HYSTERESIS) != 0;
            }
        }

        public bool IsButtonIO
        { // Is this a button IO?
            get
            {
                return (Options & Funcs.IO_BUTTON) != 0;
            }
        }

        public bool UsesSMSOnRising
        {	// Does this analog IO use a SMS when it changes?
            get
            {
                return (Options & Funcs.IO_CALL_ON_RISING) != 0;
            }
        }

        public bool UsesSMSOnFalling
        {	// Does this analog IO use a SMS when it changes?
            get
            {
                return (Options & Funcs.IO_CALL_ON_FALLING) != 0;
            }
        }

        public bool UsesChangeAnalog
        {	// Does this analog IO use a SMS when it changes?
            get
            {
                return (Options & Funcs.IO_CALL_ON_CHANGE_ANALOG) != 0;
            }
        }

        public bool UsesChange
        {	// Does this IO use Call-on-change?
            get
            {
                return (Options & Funcs.IO_CHANGE) != 0;
            }
        }

        public bool UsesHysteresis
        {	// Does this IO use hysteresis?
            get
            {
                return (Options & Funcs.IO_HYSTERESIS) != 0;
            }
        }

        public bool IsDeltaIO
        {	// Is this a delta IO?
            get
            {
                return ((Options & Funcs.IO_DELTA_PARAM) != 0);
            }
        }

        public bool IsLCV
        {	// Does this IO use Line Cable Voltage?
            get
            {
                return (Options & Funcs.IO_LCV_PARAM) != 0;
            }
        }

        public bool IsDXP
        {	// Does this IO use DXP state?
            get
            {
                return (Options & Funcs.IO_DXP_PARAM) != 0;
            }
        }

        public bool IsCAN
        {	// Does this IO use can IOs?
            get
            {
                return (Options & Funcs.IO_CAN_PARAM) != 0;
            }
        }

        public Averaging AveragingType
        {
            get
            {
                Averaging ares;

                // Bit 16 wins over bit 1, so a descriptor with both set reports Debounce.
                if ((Options & 16UL) != 0)
                    ares = Averaging.Debounce;
                else if ((Options & 1UL) != 0)
                    ares = Averaging.Average;
                else
                    ares = Averaging.None;
                return ares;
            }
        }
    }

    /// <summary>
    /// Covers a run of rangeSize consecutive ids starting at the base id, which share one name and
    /// are told apart by a trailing number.
    /// </summary>
    class IODescriptorMultiple : IODescriptor
    {	// I IODescriptor som representerar flera IO
        // som är beroende av varann.

        private readonly int rangeSize;
        public IODescriptorMultiple(int baseId, String name, IOSize size, Availability avail, int range, ulong options)
			: base(baseId, name, size, avail, options)
        {
            rangeSize = range;
        }

        public IODescriptorMultiple(int baseId, String name, IOSize size, Availability avail, int range)
			: this(baseId, name, size, avail, range, 0)
        {
        }

        public override String GetIName(int id, System.Resources.ResourceManager rm)
        {	// Skapar ett unikt namn genom att lägga ett nummer efter ordinarie namn.
            // T ex STACKx mellan STACK1 och STACK11.
            if (id < Id || id >= Id + rangeSize)
                return null;

            // Convert 0 -> STACK1, 1 -> STACK2 etc.
            return rm.GetString(Name) + " " + (id - Id + 1);
        }

        public override List<string> GetINames(System.Resources.ResourceManager rm)
        {	// Skapar ett unikt namn genom att lägga ett nummer efter ordinarie namn.
            // T ex STACKx mellan STACK1 och STACK11.
            List<string> res = new List<string>();
            // A range of zero or less gives empty name and id lists.
            int i; for (i = 0; i < rangeSize; i++)
                res.Add(GetIName(Id + i, rm));

            return res;
        }

        public override List<int> GetIds()
        {
            List<int> res = new List<int>();
            int i; for (i = 0; i < rangeSize; i++)
                res.Add(Id + i);

            return res;
        }

        /// <summary>
        /// Inverse of GetIName: with base 500, "NAME 3" gives 502. The name must begin with the
        /// localized text and end in an integer, otherwise Substring or int.Parse throws, and
        /// numbers outside the range are not rejected.
        /// </summary>
        public override int GetId(String iName, System.Resources.ResourceManager rm)
        {	// Finn id:t baserat på namnet NAMN x
            string name = rm.GetString(Name);

            string sub = iName.Substring(name.Length);

            return int.Parse(sub.Trim()) + Id - 1;
        }
    }
}
