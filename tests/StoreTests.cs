/*
 * Exercises Module1's configuration store and the ConfigFile container. The checks cover setting
 * and reading parameters by id, range and id checks, packet encoding and decoding, building the
 * current configuration and a differential, and the profile 4 reset. Tests that touch the store
 * clear it first, because the base config and the five profiles are shared by the whole program.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace VCP.Tests
{
    public unsafe class StoreTests
    {
        /// <summary>
        /// Reads four bytes for an id. A profile id is looked up in profile ProfileNo, counted from
        /// 1, and other ids use the base config alone. The call must report success as 1.
        /// </summary>
        private static byte[] Get(int id)
        {
            ConfigId cfgId = new ConfigId(id);
            profile* prof = cfgId.IsProfileId ? Module1.profiles + cfgId.ProfileNo - 1 : null;
            sbyte* buffer = stackalloc sbyte[4];
            sbyte size = 4;
            Assert.Equal(1, Module1.PROFILE_get(buffer, cfgId, &size, Module1.base_config, prof));
            return new byte[] { (byte)buffer[0], (byte)buffer[1], (byte)buffer[2], (byte)buffer[3] };
        }

        [Fact]
        public void ParametersAreWrittenAndReadBack()
        {
            Store.Clear();
            int value = 123456;
            ushort gain = 250;
            Assert.True(Module1.setProfileParameter(122, (sbyte*)&value, 4, Module1.profiles + 1));
            Assert.True(Module1.setBaseParameter3(248, (sbyte*)&gain, 2, Module1.base_config));
            *(ushort*)(Store.Base + 186) = 77;

            // 2122 is profile 2's field 122, the one written through profiles + 1.
            Assert.Equal(123456, BitConverter.ToInt32(Get(2122), 0));
            Assert.Equal(250, BitConverter.ToUInt16(Get(248), 0));
            // The same MinorId names a profile field and a base field.
            Assert.Equal(77, BitConverter.ToUInt16(Get(122), 0));
            // Profile 1 was not written, so the same field there stays 0.
            Assert.Equal(0, BitConverter.ToInt32(Get(1122), 0));
        }

        [Fact]
        public void OutOfRangeValuesAreDroppedAndUnknownIdsRefused()
        {
            Store.Clear();
            sbyte mode = 3;
            Assert.True(Module1.setProfileParameter(123, &mode, 1, Module1.profiles));
            mode = 5;
            // 5 is out of range, so the call still returns true but the stored value stays 3.
            Assert.True(Module1.setProfileParameter(123, &mode, 1, Module1.profiles));
            Assert.Equal(3, Get(1123)[0]);

            // Unknown ids are refused, with false on set and 0 on get.
            Assert.False(Module1.setProfileParameter(150, &mode, 1, Module1.profiles));
            Assert.False(Module1.setBaseParameter3(100, &mode, 1, Module1.base_config));
            sbyte* buffer = stackalloc sbyte[4];
            sbyte size = 4;
            Assert.Equal(0, Module1.PROFILE_get(buffer, new ConfigId(1150), &size, Module1.base_config, Module1.profiles));
            Assert.Equal(0, Module1.PROFILE_get(buffer, new ConfigId(5000), &size, Module1.base_config, Module1.profiles));
        }

        [Fact]
        public void PacketsSurviveEncodeAndDecode()
        {
            ConfigFile file = new ConfigFile();
            for (int id = 0; id < 200; id++)
            {
                file.SetElement(id * 3, new byte[] { (byte)id, 1, 2, (byte)(id >> 1) });
            }
            // Two hundred four-byte elements are split into three packets of at most 512 bytes
            // each.
            Assert.Equal(3, file.GetPackets().Count);
            Assert.All(file.GetPackets(), p => Assert.True(p.Length <= 512));

            ConfigFile decoded = new ConfigFile(new List<byte>(file.GetContent()));

            Assert.Equal(file.GetParamIds(), decoded.GetParamIds());
            foreach (int id in file.GetParamIds())
            {
                Assert.Equal(file.GetElement(id), decoded.GetElement(id));
            }
        }

        [Fact]
        public void BrokenPacketsLeaveTheFileEmpty()
        {
            ConfigFile file = new ConfigFile();
            for (int id = 0; id < 200; id++)
            {
                file.SetElement(id, new byte[] { 1, 2, 3, 4 });
            }
            byte[] content = file.GetContent();

            List<byte> gap = new List<byte>(content);
            // Setting the byte two positions into the second packet to 3, or dropping the last
            // byte, makes the decode yield no ids at all rather than a partial file.
            gap[file.GetPackets()[0].Length + 2] = 3;
            Assert.Empty(new ConfigFile(gap).GetParamIds());

            List<byte> truncated = new List<byte>(content);
            truncated.RemoveAt(truncated.Count - 1);
            Assert.Empty(new ConfigFile(truncated).GetParamIds());
        }

        [Fact]
        public void CurrentConfigTakesEachFieldAtItsWidth()
        {
            Store.Clear();
            *(ushort*)(Store.Profile(1) + 204 + 16) = 300;
            Store.Profile(1)[1849] = 9;
            ConfigFile config = Module1.getCurrentConfig();

            Assert.Equal(4, config.GetElement(1007).Length);
            // Each element keeps its own width, and minor 360 is two bytes in profile 1 but one
            // byte in profile 2.
            Assert.Equal(2, config.GetElement(4105).Length);
            Assert.Equal(2, config.GetElement(1360).Length);
            Assert.Single(config.GetElement(2360));
            Assert.Equal(131, config.GetElement(1131).Length);
            // The 131-byte block's first byte is the 9 written at profile 1 offset 1849.
            Assert.Equal(9, config.GetElement(1131)[0]);
            Assert.Equal(33, config.GetElement(101).Length);
            Assert.Equal(40, config.GetElement(148).Length);
            Assert.Equal(12, config.GetElement(20499).Length);
            Assert.Null(config.GetElement(1150));
        }

        [Fact]
        public void DifferentialHoldsOnlyTheChanges()
        {
            Store.Clear();
            // The cleared store becomes the reference, so only later changes appear in the diff.
            Module1.PROFILE_storeReferenceFile();
            ushort interval = 300;
            ushort gain = 42;
            Module1.setProfileParameter(119, (sbyte*)&interval, 2, Module1.profiles + 1);
            Module1.setBaseParameter3(248, (sbyte*)&gain, 2, Module1.base_config);

            ConfigFile diff = Module1.PROFILE_make_differential();

            // Ids come back in ascending order, and 300 is stored little-endian as 44 + 1 * 256.
            Assert.Equal(new[] { 248, 2119 }, diff.GetParamIds());
            Assert.Equal(new byte[] { 44, 1 }, diff.GetElement(2119));
            Assert.Equal(new byte[] { 42, 0 }, diff.GetElement(248));
        }

        [Fact]
        public void Profile4DefaultResetsOnlyProfile4()
        {
            Store.Clear();
            Store.Profile(4)[1828] = 2;
            Store.Profile(1)[1828] = 2;

            Module1.PROFILE_4_default();

            Assert.Equal(0, Store.Profile(4)[1828]);
            Assert.Equal(2, Store.Profile(1)[1828]);
        }
    }
}
