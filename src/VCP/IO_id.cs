/*
 * Looks I/Os up in a small fixed table, scanning it in order so that the first descriptor claiming
 * an id or a name wins. Lookups by id answer false or null for an unknown id, while lookups by
 * name throw KeyNotFoundException. Availability is asked of the descriptor on every call, so the
 * Mobileye entry follows HardwareVersion.Current.
 */
using System.Collections.Generic;
using VCPLibrary;

namespace VCP
{
    /// <summary>
    /// The I/O catalogue: every I/O the program knows, with its size, availability and options.
    /// Names are the program's string resources.
    /// </summary>
    static class IO_id
    {
        private static bool Always()
        {
            return true;
        }

        /// <summary>
        /// The tests read back a size of 1 for OverSpeed and 2 for a tyre, the values these lambdas
        /// return.
        /// </summary>
        private static readonly IODescriptor[] descriptors = new IODescriptor[]
            {
                new IODescriptorMultiple(1, "DigitalInput", () => 1, Always, 4),
                new IODescriptor(20, "OverSpeed", () => 1, Always, Funcs.IO_ECODRIVE_IO),
                new IODescriptor(30, "MobileyeWarning", () => 1, Module1.isMobileyeAvailable),
                new IODescriptorMultiple(256, "TPMSTire", () => 2, Always, 36),
            };

        /// <summary>
        /// Returns null for an unknown id, which the public id lookups turn into false or null.
        /// </summary>
        private static IODescriptor Find(int id)
        {
            foreach (IODescriptor d in descriptors)
            {
                if (d.GetIds().Contains(id))
                    return d;
            }
            return null;
        }

        // Throws KeyNotFoundException for an unknown name.
        private static IODescriptor Find(string name)
        {
            foreach (IODescriptor d in descriptors)
            {
                // Contains compares exact strings, so the name must match one that GetName
                // produced.
                if (d.GetINames(Module1.rm).Contains(name))
                    return d;
            }
            throw new KeyNotFoundException(name);
        }

        public static bool IsAvailable(int id)
        {
            IODescriptor d = Find(id);
            return d != null && d.Avail();
        }

        public static bool IsEcoDrive(int id)
        {
            IODescriptor d = Find(id);
            return d != null && d.IsEcoDrive;
        }

        public static string GetName(int id)
        {
            IODescriptor d = Find(id);
            // GetIName names the single id, so id 3 yields Digital input 3.
            return d == null ? null : d.GetIName(id, Module1.rm);
        }

        public static int GetSize(string name)
        {
            return Find(name).Size;
        }

        public static int GetId(string name)
        {
            // Returns the specific id that the name stands for, for example 258 for that tyre's
            // name.
            return Find(name).GetId(name, Module1.rm);
        }
    }
}
