/*
 * Keeps a static table of which entries each hardware type can place on which port, and answers
 * two lookups against it. Each row is a PeripheralMapItem: a numeric id, a resource key, a
 * PortsOptions with ports, options and conflicting names, and the hardware types it applies to.
 * GetPortItems filters rows by hardware type and port, and maps each id to its localized name.
 * GetPortsOptions filters by hardware type only, and joins rows that share a localized name into
 * one PortsOptions. Neither lookup changes the table, because merging works on clones made through
 * PortsOptions.Clone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace VCP
{


    /// <summary>
    /// Bundles three mutable sets: the ports an entry may use, its option flags, and the NameIds of
    /// entries it conflicts with. The fields are readonly only as references, so the set contents
    /// can still grow, and GetPortsOptions relies on that when it merges rows into a clone.
    /// </summary>
    internal class PortsOptions
        : ICloneable
    {
        #region Auxiliary types

        /// <summary>
        /// The ports a row can list; a row listing several is offered on each of them.
        /// </summary>
        public enum Port
        {
            PortA,
            PortB,
            PortC
        }

        /// <summary>
        /// Per-row flags that the lookups copy through without interpreting. TwoDevs appears only
        /// on the TransparentChannel row for VCPU_1, VCPU_2, VCPXU and VCPN_2, while that entry's
        /// VCPU_0/VCPN_0 row carries SingleDev.
        /// </summary>
        public enum Option
        {
            SingleDev,
            TwoDevs
        }

        #endregion

        #region Public members

        public readonly ISet<Port> Ports;
        public readonly ISet<Option> Options;
        /// <summary>
        /// Holds raw NameId strings such as "J1708", not localized names, so they compare with
        /// PeripheralMapItem.NameId rather than with the keys GetPortsOptions returns.
        /// </summary>
        public readonly ISet<string> Conflicts;

        /// <summary>
        /// Supplies a fresh empty conflicts set, so Conflicts is never null for rows built without
        /// conflicts.
        /// </summary>
        public PortsOptions(ISet<Port> ports, ISet<Option> options)
            : this(ports, options, new HashSet<string>())
        { }
        /// <summary>
        /// Stores the given set references as they are, without copying, so later changes made
        /// through either reference are seen by both; PeripheralMapItem always passes sets it has
        /// just built.
        /// </summary>
        public PortsOptions(ISet<Port> ports, ISet<Option> options, ISet<string> conflicts)
        {
            Ports = ports;
            Options = options;
            Conflicts = conflicts;
        }

        /// <summary>
        /// Copies each set into a new HashSet, so adding to the clone leaves this instance
        /// untouched; the elements are enums and strings, so no deeper copy is needed.
        /// GetPortsOptions depends on this to keep the static table as declared across calls. The
        /// result is typed object, so callers cast it back to PortsOptions.
        /// </summary>
        public virtual Object Clone()
        {
            object clone = new PortsOptions(
                new HashSet<Port>(Ports),
                new HashSet<Option>(Options),
                new HashSet<string>(Conflicts));
            return clone;
        }

        #endregion
    }

    /// <summary>
    /// One row of the table. Ids are not unique: id 7 is WeightingSystem on PortA and RFIDReader on
    /// PortB, so an id only identifies an entry together with a port and a hardware type.
    /// </summary>
    internal class PeripheralMapItem
    {
        #region Public members

        public readonly int Id;
        /// <summary>
        /// Resource key passed to ResourceManager.GetString for the display name, and the same form
        /// other rows put in their Conflicts.
        /// </summary>
        public readonly string NameId;
        public readonly PortsOptions PO;
        /// <summary>
        /// The hardware types this row applies to; unlike the other arguments it keeps the passed
        /// array itself, and the lookups scan it linearly.
        /// </summary>
        public readonly VCPLibrary.HW[] Devices;

        /// <summary>
        /// Shorthand for rows without conflicts; it passes an empty array, so Conflicts becomes an
        /// empty set rather than null.
        /// </summary>
        public PeripheralMapItem(int id, string nameId,
            PortsOptions.Port[] ports, VCPLibrary.HW[] devices,
            PortsOptions.Option[] options)
            : this(id, nameId, ports, devices, options, new string[0])
        { }
        /// <summary>
        /// Turns each array into a HashSet, so a value listed twice is kept once. A null array
        /// would make the HashSet constructor throw ArgumentNullException.
        /// </summary>
        public PeripheralMapItem(int id, string nameId,
            PortsOptions.Port[] ports, VCPLibrary.HW[] devices,
            PortsOptions.Option[] options, string[] conflicts)
        {
            Id = id;
            NameId = nameId;
            PO = new PortsOptions(
                new HashSet<PortsOptions.Port>(ports),
                new HashSet<PortsOptions.Option>(options),
                new HashSet<string>(conflicts));
            Devices = devices;
        }

        #endregion
    }

    internal class Peripherals
    {
        #region Auxiliary data

        /// <summary>
        /// The lookup table, read by both query methods and never written after initialization.
        /// Rows with the same NameId, such as TCOcardreader as id 2 on PortA and id 3 on PortB, are
        /// joined by GetPortsOptions. Rows sharing an id are kept apart by port (ids 1, 2, 5, 7,
        /// 17) or by disjoint hardware lists (id 10). As a result, for any one hardware type and
        /// port, at most one row carries a given id.
        /// </summary>
        private static PeripheralMapItem[] items = new PeripheralMapItem[]
            {
                new PeripheralMapItem(1, "DFSRS232",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortA,
                            PortsOptions.Port.PortB,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_0,
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPU_2,
                            VCPLibrary.HW.VCPXU,
                            VCPLibrary.HW.VCPN_0,
                            VCPLibrary.HW.VCPN_2,
                        },
                    new PortsOptions.Option[] { }
                ),
                new PeripheralMapItem(1, "DFSRS485",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortC,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_0,
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPU_2,
                            VCPLibrary.HW.VCPXU,
                            VCPLibrary.HW.VCPN_0,
                            VCPLibrary.HW.VCPN_2,
                        },
                    new PortsOptions.Option[] { }
                ),
                new PeripheralMapItem(2, "TCOcardreader",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortA,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPXU,
                        },
                    new PortsOptions.Option[] {
                            PortsOptions.Option.SingleDev,
                        }
                ),
                new PeripheralMapItem(2, "TK",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortB,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPXU,
                        },
                    new PortsOptions.Option[] { },
                    new string[] {
                        "CarrierVector1550"
                    }
                ),
                new PeripheralMapItem(2, "J1708",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortC,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_0,
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPN_0,
                            VCPLibrary.HW.VCPXU,
                        },
                    new PortsOptions.Option[] { },
                    new string[] {
                        "CANLog"
                    }
                ),
                new PeripheralMapItem(3, "TCOcardreader",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortB,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPXU,
                        },
                    new PortsOptions.Option[] {
                            PortsOptions.Option.SingleDev,
                        }
                ),
                new PeripheralMapItem(4, "CANLog",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortA,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_0,
                            VCPLibrary.HW.VCPN_0,
                        },
                    new PortsOptions.Option[] {
                            PortsOptions.Option.SingleDev,
                        },
                    new string[] {
                        "J1708"
                    }
                ),
                new PeripheralMapItem(5, "RFIDReader",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortA,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_0,
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPU_2,
                            VCPLibrary.HW.VCPXU,
                            VCPLibrary.HW.VCPN_0,
                            VCPLibrary.HW.VCPN_2,
                        },
                    new PortsOptions.Option[] { }
                ),
                new PeripheralMapItem(5, "CANLog",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortB,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_0,
                            VCPLibrary.HW.VCPN_0,
                        },
                    new PortsOptions.Option[] {
                            PortsOptions.Option.SingleDev,
                        }
                ),
                new PeripheralMapItem(6, "Optitemp",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortA,
                            PortsOptions.Port.PortB,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPXU,
                        },
                    new PortsOptions.Option[] {
                            PortsOptions.Option.SingleDev,
                        }
                ),
                new PeripheralMapItem(7, "WeightingSystem",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortA,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPXU,
                        },
                    new PortsOptions.Option[] { }
                ),
                new PeripheralMapItem(7, "RFIDReader",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortB,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_0,
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPU_2,
                            VCPLibrary.HW.VCPXU,
                            VCPLibrary.HW.VCPN_0,
                            VCPLibrary.HW.VCPN_2,
                        },
                    new PortsOptions.Option[] { }
                ),
                new PeripheralMapItem(8, "Garmin",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortB,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_0,
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPU_2,
                            VCPLibrary.HW.VCPXU,
                            VCPLibrary.HW.VCPN_0,
                            VCPLibrary.HW.VCPN_2,
                        },
                    new PortsOptions.Option[] { }
                ),
                new PeripheralMapItem(9, "WeightingSystem",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortB,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPXU,
                        },
                    new PortsOptions.Option[] { }
                ),
                new PeripheralMapItem(10, "TransparentChannel",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortA,
                            PortsOptions.Port.PortB,
                            PortsOptions.Port.PortC,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_0,
                            VCPLibrary.HW.VCPN_0,
                        },
                    new PortsOptions.Option[] {
                            PortsOptions.Option.SingleDev,
                        }
                ),
                new PeripheralMapItem(10, "TransparentChannel",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortA,
                            PortsOptions.Port.PortB,
                            PortsOptions.Port.PortC,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPU_2,
                            VCPLibrary.HW.VCPXU,
                            VCPLibrary.HW.VCPN_2,
                        },
                    new PortsOptions.Option[] {
                            PortsOptions.Option.TwoDevs,
                        }
                ),
                new PeripheralMapItem(11, "CarrierVector1550",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortA,
                            PortsOptions.Port.PortB,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPXU,
                        },
                    new PortsOptions.Option[] {
                            PortsOptions.Option.SingleDev,
                        },
                    new string[] {
                        "TK"
                    }
                ),
                new PeripheralMapItem(12, "Spreader",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortA,
                            PortsOptions.Port.PortB,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_0,
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPN_0,
                            VCPLibrary.HW.VCPXU,
                        },
                    new PortsOptions.Option[] {
                            PortsOptions.Option.SingleDev,
                        }
                ),
                new PeripheralMapItem(13, "AlcoSensor",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortA,
                            PortsOptions.Port.PortB,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_0,
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPU_2,
                            VCPLibrary.HW.VCPXU,
                            VCPLibrary.HW.VCPN_0,
                            VCPLibrary.HW.VCPN_2,
                        },
                    new PortsOptions.Option[] {
                            PortsOptions.Option.SingleDev,
                        }
                ),
                new PeripheralMapItem(14, "TKTouchPrint",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortA,
                            PortsOptions.Port.PortB,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPXU,
                        },
                    new PortsOptions.Option[] {
                            PortsOptions.Option.SingleDev,
                        }
                ),
                new PeripheralMapItem(15, "MagneticCard",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortA,
                            PortsOptions.Port.PortB,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_0,
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPU_2,
                            VCPLibrary.HW.VCPXU,
                            VCPLibrary.HW.VCPN_0,
                            VCPLibrary.HW.VCPN_2,
                        },
                    new PortsOptions.Option[] {
                            PortsOptions.Option.SingleDev,
                        }
                ),
                new PeripheralMapItem(16, "Honeywell",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortA,
                            PortsOptions.Port.PortB,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_0,
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPU_2,
                            VCPLibrary.HW.VCPXU,
                            VCPLibrary.HW.VCPN_0,
                            VCPLibrary.HW.VCPN_2,
                        },
                    new PortsOptions.Option[] {
                            PortsOptions.Option.SingleDev,
                        }
                ),
                new PeripheralMapItem(17, "J1708_DTC",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortC,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPXU,
                        },
                    new PortsOptions.Option[] { }
                ),
                new PeripheralMapItem(17, "ATOL",
                    new PortsOptions.Port[] {
                            PortsOptions.Port.PortA,
                            PortsOptions.Port.PortB,
                        },
                    new VCPLibrary.HW[] {
                            VCPLibrary.HW.VCPU_1,
                            VCPLibrary.HW.VCPXU,
                        },
                    new PortsOptions.Option[] {
                            PortsOptions.Option.SingleDev,
                        }
                ),
            };

        #endregion

        #region Public members

        /// <summary>
        /// Lists what can go on one port of one hardware type, as id to localized name. Example:
        /// VCPU_1 on PortB yields ids 1, 2, 3, 6, 7, 8, 9 and 10 through 17, with 2 as TK and 7 as
        /// RFIDReader. On PortA the same hardware yields id 2 as TCOcardreader and id 7 as
        /// WeightingSystem, so callers must keep the port alongside the id.
        /// </summary>
        public static VCPLibrary.BiDictionary<int, object> GetPortItems(VCPLibrary.HW dev_type, PortsOptions.Port port,
            System.Resources.ResourceManager rm)
        {
            // construct items
            // A new dictionary per call, so callers own the result.
            VCPLibrary.BiDictionary<int, object> res_items = new VCPLibrary.BiDictionary<int, object>();
            foreach (PeripheralMapItem pmi in items)
            {
                // Both the hardware type and the port must match; a row listing several ports
                // shows up in the results for each of those ports.
                if (new List<VCPLibrary.HW>(pmi.Devices).Contains(dev_type) && pmi.PO.Ports.Contains(port))
                {
                    // Uses the indexer with the id as key; since no two matching rows share an id
                    // in this table, each key is written once per call. The value is whatever rm
                    // returns for NameId, which is null when that resource is missing.
                    res_items[pmi.Id] = rm.GetString(pmi.NameId);
                }
            }

            return res_items;
        }

        /// <summary>
        /// Gives, for one hardware type, each available entry's localized name with the union of
        /// ports, options and conflicts across all its rows; ids are dropped. Example for VCPU_0:
        /// CANLog is id 4 on PortA with conflict J1708 and id 5 on PortB, so it comes back as Ports
        /// {PortA, PortB}, Options {SingleDev}, Conflicts {J1708}.
        /// </summary>
        public static Dictionary<string, PortsOptions> GetPortsOptions(VCPLibrary.HW dev_type, 
            System.Resources.ResourceManager rm)
        {
            Dictionary<string, PortsOptions> res = new Dictionary<string, PortsOptions>();

            string name = null;
            PortsOptions res_po = null;

            foreach (PeripheralMapItem pmi in items)
            {
                // Only the hardware type filters here; ports are not checked, so every row for the
                // device contributes to its entry.
                if (new List<VCPLibrary.HW>(pmi.Devices).Contains(dev_type))
                {
                    // Groups rows by localized name, not by NameId or id. Each NameId must
                    // therefore resolve in rm, since a null name cannot be used as a Dictionary
                    // key and TryGetValue would throw.
                    name = rm.GetString(pmi.NameId);
                    // On a hit, res_po refers to the clone already stored in res, so the adds
                    // below update the dictionary's value in place without reinserting it.
                    if (res.TryGetValue(name, out res_po))
                    {
                        // join the port and the options
                        foreach (PortsOptions.Port p in pmi.PO.Ports)
                        {
                            // The set union drops repeats, so a port listed by two rows of the
                            // same entry appears once; options and conflicts below merge the same
                            // way.
                            res_po.Ports.Add(p);
                        }
                        foreach (PortsOptions.Option o in pmi.PO.Options)
                        {
                            res_po.Options.Add(o);
                        }
                        foreach (string c in pmi.PO.Conflicts)
                        {
                            res_po.Conflicts.Add(c);
                        }
                    }
                    else
                    {
                        // The first row for a name stores a clone, never pmi.PO itself, because
                        // later rows add into this value and the static table must stay as
                        // declared for the next call.
                        res.Add(name, (PortsOptions)pmi.PO.Clone());
                    }
                }
            }

            // Every value is a clone that no other call shares, so the caller can change the
            // returned sets without affecting the table or later results.
            return res;
        }

        #endregion
    }
}
