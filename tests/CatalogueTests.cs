/*
 * Exercises the I/O catalogue and the hardware-dependent clean-up against Module1's static store.
 * The store and HardwareVersion.Current are shared and never restored, so each test that reads the
 * store starts with Store.Clear and sets the hardware it needs. Slot gives direct access to a
 * profile's I/O slot, letting tests plant a slot and check what the code rewrote.
 */
using System.Collections.Generic;
using VCPLibrary;
using Xunit;

namespace VCP.Tests
{
    public unsafe class CatalogueTests
    {
        private const int OverSpeed = 20;
        private const int Mobileye = 30;

        /// <summary>
        /// profileNo is 1-based: Slot(1, 5) is the slot that
        /// Module1.disableUnavailableIO(Module1.profiles, 5) handles. That slot begins 204 + 5 * 20
        /// = 304 bytes into the profile. Index [8] on the ushort pointer is byte 16 of the slot,
        /// where the tests put the I/O id.
        /// </summary>
        private static ushort* Slot(int profileNo, int slot)
        {
            return (ushort*)(Store.Profile(profileNo) + 204 + slot * 20);
        }

        [Fact]
        public void NamesIdsAndSizesAgree()
        {
            Store.Clear();
            object name = null;

            // A known id returns 1 and fills name through ref. Mapping the name back must give the
            // same id and the catalogue size.
            Assert.Equal(1, Module1.name_IO_from_ID(ref name, OverSpeed, Module1.rm));
            Assert.Equal(OverSpeed, Module1.ID_IO_from_name(name, Module1.rm));
            Assert.Equal(1, Module1.SIZE_IO_from_name(name, Module1.rm));

            Assert.Equal(1, Module1.name_IO_from_ID(ref name, 3, Module1.rm));
            Assert.Equal("Digital input 3", name);
            Assert.Equal(3, Module1.ID_IO_from_name(name, Module1.rm));

            // An unknown id returns 0 and sets a fixed placeholder name. An unknown name returns 0
            // here, whereas IO_id.GetId would throw.
            Assert.Equal(0, Module1.name_IO_from_ID(ref name, 999, Module1.rm));
            Assert.Equal("tustuma", name);
            Assert.Equal(0, Module1.ID_IO_from_name("no such input", Module1.rm));

            // The TPMS helpers and the catalogue must agree on the name and id of tyre 258, which
            // has size 2.
            string tyre = Module1.getTPMSName(258, Module1.rm);
            Assert.Equal(tyre, IO_id.GetName(258));
            Assert.True(Module1.isTPMS(tyre, Module1.rm));
            Assert.Equal(258, Module1.getTPMSId(tyre, Module1.rm));
            Assert.Equal(258, IO_id.GetId(tyre));
            Assert.Equal(2, Module1.SIZE_IO_from_name(tyre, Module1.rm));
        }

        [Fact]
        public void UnavailableIOIsDisabledPerHardware()
        {
            Store.Clear();
            *Slot(1, 5) = 0xFF;
            Slot(1, 5)[8] = Mobileye;
            *Slot(1, 6) = 0xFF;
            Slot(1, 6)[8] = OverSpeed;

            HardwareVersion.Current = new HardwareVersion(HW.VCPU_2);
            Assert.True(IO_id.IsAvailable(Mobileye));
            // On VCPU_2 Mobileye is available, so the slot keeps 0xFF.
            Module1.disableUnavailableIO(Module1.profiles, 5);
            Assert.Equal(0xFF, *Slot(1, 5));

            HardwareVersion.Current = new HardwareVersion(HW.VCPU_0);
            Assert.False(IO_id.IsAvailable(Mobileye));
            // On VCPU_0 the sweep over all four profiles rewrites the Mobileye slot to 0xFE. The
            // OverSpeed slot is always available and is left at 0xFF.
            Module1.VCP_disableUnneededIOs(Module1.rm);
            Assert.Equal(0xFE, *Slot(1, 5));
            Assert.Equal(0xFF, *Slot(1, 6));
        }

        [Fact]
        public void EcoDrivingComesFromTheFlagOrAnEcoDriveSlot()
        {
            Store.Clear();
            Assert.False(Module1.VCP_isEcoDrivingEnabled());

            Module1.VCP_setEcoDrivingEnabled(true);
            Assert.True(Module1.VCP_isEcoDrivingEnabled());

            // The flag is cleared first, so the true result can only come from the OverSpeed id in
            // profile 3, slot 70. That slot lies within the 80 slots per profile that
            // testEcoDrivingEnabled scans.
            Module1.VCP_setEcoDrivingEnabled(false);
            Slot(3, 70)[8] = OverSpeed;
            Assert.True(Module1.VCP_isEcoDrivingEnabled());
        }

        [Fact]
        public void MobileyeFollowsTheHardware()
        {
            // The expected values equal HasNormalSleep for every model: false only for VCPU_0 and
            // VCPN_0.
            var expected = new Dictionary<HW, bool>
            {
                { HW.VCPU_0, false }, { HW.VCPU_1, true }, { HW.VCPU_2, true },
                { HW.VCPXU, true }, { HW.VCPN_0, false }, { HW.VCPN_2, true },
            };
            foreach (var pair in expected)
            {
                HardwareVersion.Current = new HardwareVersion(pair.Key);
                Assert.Equal(pair.Value, Module1.isMobileyeAvailable());
            }
        }

        [Fact]
        public void IdTableIsClearedOnlyWhileAuthorizedIdsAreOff()
        {
            Store.Clear();
            // Marking the first and last byte of the 600 * 12 = 7200-byte table catches a clear
            // that stops short.
            Store.Base[15072] = 1;
            Store.Base[15072 + 600 * 12 - 1] = 1;

            Module1.VCP_setAuthorizedIDsEnabled(true);
            // With authorized IDs on, the table must survive VCP_disableUnneeded.
            Module1.VCP_disableUnneeded(Module1.rm);
            Assert.Equal(1, Store.Base[15072]);

            Module1.VCP_setAuthorizedIDsEnabled(false);
            Module1.VCP_disableUnneeded(Module1.rm);
            Assert.Equal(0, Store.Base[15072]);
            Assert.Equal(0, Store.Base[15072 + 600 * 12 - 1]);
        }

        [Fact]
        public void PortItemsListWhatFitsOnePort()
        {
            BiDictionary<int, object> items = Peripherals.GetPortItems(HW.VCPU_0, PortsOptions.Port.PortC, Module1.rm);

            // The expected key order is 1, 2, 10. GetKey maps a resource string back to its key.
            Assert.Equal(new[] { 1, 2, 10 }, new List<int>(items.Keys));
            Assert.Equal(Module1.rm.GetString("DFSRS485"), items[1]);
            Assert.Equal(2, items.GetKey(Module1.rm.GetString("J1708")));
        }

        [Fact]
        public void PortsOptionsMergeRowsAndStayFresh()
        {
            string reader = Module1.rm.GetString("TCOcardreader");
            string tk = Module1.rm.GetString("TK");
            Dictionary<string, PortsOptions> options = Peripherals.GetPortsOptions(HW.VCPU_1, Module1.rm);

            Assert.True(options[reader].Ports.SetEquals(new[] { PortsOptions.Port.PortA, PortsOptions.Port.PortB }));
            Assert.Contains("CarrierVector1550", options[tk].Conflicts);

            // Changing the returned sets must not leak into the next call, so each call has to
            // build fresh PortsOptions. Single confirms that TK still has only its one conflict.
            options[reader].Ports.Add(PortsOptions.Port.PortC);
            options[tk].Conflicts.Add("J1708");
            Dictionary<string, PortsOptions> again = Peripherals.GetPortsOptions(HW.VCPU_1, Module1.rm);
            Assert.DoesNotContain(PortsOptions.Port.PortC, again[reader].Ports);
            Assert.Single(again[tk].Conflicts);
        }
    }
}
