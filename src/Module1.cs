/*
 * Reads and writes single configuration parameters inside two raw memory images, a profile block
 * and a base configuration block, by mapping a numeric parameter id to a fixed byte offset and
 * width. PROFILE_get copies one parameter out of either block into a caller buffer.
 * setProfileParameter and setBaseParameter3 write parameters back and quietly skip values outside
 * their accepted ranges. Because the getter and setters hard-code the same offsets, any layout
 * change must be made in all three. Static fields of the class hold shared state: the reference
 * config, the eco-driving and authorized-ID flags, and the eco-drive detection flag. The rest
 * binds C runtime functions, starts the WinForms UI, computes a 16-bit CRC, converts between IO
 * ids, names and sizes, and maps tyre-sensor ids to numbered display names.
 */
using System;
using System.Resources;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Security;
using FMConfiguration;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal partial class Module1
{
    /// <summary>
    /// P/Invoke bindings to the C runtime use the Cdecl convention, matching how msvcrt exports
    /// them. The sbyte pointers are C strings: the callee reads until a zero byte, so every buffer
    /// passed in must be zero-terminated unless a length-limited variant is used.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint="strcmp", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe int strcmp(sbyte* p0, sbyte* p1);

    [DllImport("msvcrt.dll", EntryPoint="strlen", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint strlen(sbyte* p0);

    [DllImport("msvcrt.dll", EntryPoint="atoi", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int atoi(sbyte* p0);

    [DllImport("msvcrt.dll", EntryPoint="strchr", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe sbyte* strchr_native(sbyte* p0, int p1);

    [DllImport("msvcrt.dll", EntryPoint="strncmp", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int strncmp(sbyte* p0, sbyte* p1, uint p2);

    [DllImport("msvcrt.dll", EntryPoint="strncpy", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe sbyte* strncpy(sbyte* p0, sbyte* p1, uint p2);

    /// <summary>
    /// The Win32 Sleep export uses StdCall rather than Cdecl, and its argument is a delay in
    /// milliseconds.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint="Sleep", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static void Sleep(uint p0);

    [DllImport("msvcrt.dll", EntryPoint="memset", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe void *memset(void *p0, int p1, uint p2);

    /// <summary>
    /// Like strlen, but it stops after p1 bytes, so an unterminated buffer can be measured without
    /// reading past its end.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint="strnlen", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint strnlen(sbyte* p0, uint p1);

    [DllImport("msvcrt.dll", EntryPoint="free", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe void free(void *p0);

    [DllImport("msvcrt.dll", EntryPoint="malloc", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void *malloc(uint p0);

    [DllImport("msvcrt.dll", EntryPoint="atof", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe double atof(sbyte* p0);

    [DllImport("msvcrt.dll", EntryPoint="memcmp", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe int memcmp(void *p0, void *p1, uint p2);

    [DllImport("msvcrt.dll", EntryPoint="memcpy", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe void *memcpy(void *p0, void *p1, uint p2);

    [DllImport("msvcrt.dll", EntryPoint="_access", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe int _access(sbyte* p0, int p1);

    /// <summary>
    /// Thin managed wrapper that forwards to the native strchr. It returns a pointer into _Str at
    /// the first byte equal to _Ch, or null when there is none.
    /// </summary>
    internal unsafe static sbyte* strchr(sbyte* _Str, int _Ch)
    {
        sbyte* result;

        result = strchr_native(_Str, _Ch);
        return result;
    }

    /// <summary>
    /// Snapshots the current configuration as the reference. PROFILE_make_differential compares
    /// against this snapshot, so this must run first for the diff to mean anything.
    /// </summary>
    internal static void PROFILE_storeReferenceFile()
    {
        StaticData.RefFile = getCurrentConfig();
    }

    /// <summary>
    /// Builds a ConfigFile holding the differences between the current configuration and the
    /// reference stored by PROFILE_storeReferenceFile.
    /// </summary>
    internal static ConfigFile PROFILE_make_differential()
    {
        ConfigFile result;

        result = getCurrentConfig().MakeDiff(StaticData.RefFile);
        return result;
    }

    /// <summary>
    /// Resets profile4 by assigning it the profile4_default value.
    /// </summary>
    internal static void PROFILE_4_default()
    {
        profile4 = profile4_default;
    }

    /// <summary>
    /// Copies one parameter into pBuffer and returns 1, or returns 0 for an id it does not know.
    /// Profile ids are read from profile_tmp; all other ids are read from base_config_tmp. Each
    /// branch reads a fixed offset and width, so pBuffer must be large enough for the widest field
    /// asked for (up to 131 bytes for profile id 131). *size is both an input count and, for the
    /// IO-id ranges, an output that reports how many bytes were written.
    /// </summary>
    internal unsafe static sbyte PROFILE_get(sbyte* pBuffer, VCP.ConfigId cfgId, sbyte* size, _base_config* base_config_tmp, profile* profile_tmp)
    {
        int MinorId;
        sbyte result;
        int i;
        int tpms;
        int buf_size;
        int j;
        byte* profile_bytes;
        byte* base_bytes;

        MinorId = cfgId.MinorId;
        profile_bytes = (byte *)profile_tmp;
        base_bytes = (byte *)base_config_tmp;

        // Clears the first *size bytes so narrow fields leave no stale bytes above them. *size is
        // a signed byte, so a negative value skips the clearing entirely.
        for (i = 0; i < *size; i++) {
            pBuffer[i] = 0;
        }
        // profile parameters
        if (cfgId.IsProfileId) {

            // Ids 0..49 index an array of 4-byte values at the start of the profile. For example,
            // id 7 reads bytes 28..31. This ends at byte 199, just before the single flag byte at
            // 200.
            if (MinorId <= 49) {
                *(int *)pBuffer = *(int *)(profile_bytes + MinorId * 4);
                result = 1;
                return result;
            }

            if (MinorId == 50) {
                *pBuffer = (sbyte)profile_bytes[200];
                result = 1;
                return result;
            }

            // Ids 105..109 and 116 are small fields packed at bytes 2004..2014, after the string
            // area that ends at 1979 and the fields at 1980..2001.
            if (MinorId == 105) {
                *(ushort *)pBuffer = *(ushort *)(profile_bytes + 2004);
                result = 1;
                return result;
            }

            if (MinorId == 106) {
                *(ushort *)pBuffer = *(ushort *)(profile_bytes + 2006);
                result = 1;
                return result;
            }

            if (MinorId == 107) {
                *(ushort *)pBuffer = *(ushort *)(profile_bytes + 2008);
                result = 1;
                return result;
            }

            if (MinorId == 108) {
                *(ushort *)pBuffer = *(ushort *)(profile_bytes + 2010);
                result = 1;
                return result;
            }

            if (MinorId == 109) {
                *pBuffer = (sbyte)profile_bytes[2014];
                result = 1;
                return result;
            }

            if (MinorId == 116) {
                *(ushort *)pBuffer = *(ushort *)(profile_bytes + 2012);
                result = 1;
                return result;
            }

            // Copies a fixed 16-byte field at 1807..1822 without looking at *size. The caller's
            // buffer must hold 16 bytes.
            if (MinorId == 118) {
                memcpy(pBuffer, profile_bytes + 1807, 16);
                result = 1;
                return result;
            }

            // Byte 1804 is the first byte after the IO table, which runs 204 + 80 * 20 = 1804. The
            // scalar fields start there.
            if (MinorId == 119) {
                *(ushort *)pBuffer = *(ushort *)(profile_bytes + 1804);
                result = 1;
                return result;
            }

            if (MinorId == 120) {
                *pBuffer = (sbyte)profile_bytes[1806];
                result = 1;
                return result;
            }

            if (MinorId == 121) {
                *pBuffer = (sbyte)profile_bytes[1823];
                result = 1;
                return result;
            }

            if (MinorId == 122) {
                *(int *)pBuffer = *(int *)(profile_bytes + 1824);
                result = 1;
                return result;
            }

            if (MinorId == 123) {
                *pBuffer = (sbyte)profile_bytes[1828];
                result = 1;
                return result;
            }

            if (MinorId == 124) {
                *(int *)pBuffer = *(int *)(profile_bytes + 1832);
                result = 1;
                return result;
            }

            if (MinorId == 125) {
                *(int *)pBuffer = *(int *)(profile_bytes + 1836);
                result = 1;
                return result;
            }

            if (MinorId == 126) {
                *(ushort *)pBuffer = *(ushort *)(profile_bytes + 1840);
                result = 1;
                return result;
            }

            if (MinorId == 127) {
                *pBuffer = (sbyte)profile_bytes[1842];
                result = 1;
                return result;
            }

            if (MinorId == 128) {
                *pBuffer = (sbyte)profile_bytes[1843];
                result = 1;
                return result;
            }

            if (MinorId == 129) {
                *(int *)pBuffer = *(int *)(profile_bytes + 1844);
                result = 1;
                return result;
            }

            if (MinorId == 130) {
                *pBuffer = (sbyte)profile_bytes[1848];
                result = 1;
                return result;
            }

            if (MinorId == 131) {
                // Copies a 131-byte area at 1849..1979, limited by the caller's size. The size is
                // cast to byte, so a negative sbyte size reads as 128..255. For example, -1
                // becomes 255 and is then capped at 131.
                for (i = 0; i < (byte)*size && i < 1980 - 1849; i++) {
                    pBuffer[i] = (sbyte)profile_bytes[1849 + i];
                }
                result = 1;
                return result;
            }

            if (MinorId == 132) {
                *(int *)pBuffer = *(int *)(profile_bytes + 1980);
                result = 1;
                return result;
            }

            if (MinorId == 133) {
                *pBuffer = (sbyte)profile_bytes[2001];
                result = 1;
                return result;
            }

            // Ids 136 and 140 are tested out of numeric order. Every branch compares a distinct
            // value, so the order of these tests does not change the result.
            if (MinorId == 136) {
                *(byte *)pBuffer = profile_bytes[1988];
                result = 1;
                return result;
            }

            if (MinorId == 140) {
                *(byte *)pBuffer = profile_bytes[1989];
                result = 1;
                return result;
            }

            if (MinorId == 137) {
                *(ushort *)pBuffer = *(ushort *)(profile_bytes + 1984);
                result = 1;
                return result;
            }

            if (MinorId == 138) {
                *(ushort *)pBuffer = *(ushort *)(profile_bytes + 1986);
                result = 1;
                return result;
            }

            if (MinorId == 134) {
                *(int *)pBuffer = *(int *)(profile_bytes + 1996);
                result = 1;
                return result;
            }

            if (MinorId == 135) {
                *(byte *)pBuffer = profile_bytes[2000];
                result = 1;
                return result;
            }

            // The IO table is an array of 20-byte entries starting at 204. Each entry holds a
            // 2-byte value at +0, three 4-byte values at +4, +8 and +12, and a 2-byte IO id at
            // +16. Ids 200..239 select the +0 field of entries 0..39. For example, id 203 reads
            // entry 3 at 204 + 60 = 264.
            if (MinorId >= 200 && MinorId <= 239) {
                i = MinorId - 200;
                *(ushort *)pBuffer = *(ushort *)(profile_bytes + 204 + i * 20);
                result = 1;
                return result;
            }

            if (MinorId >= 240 && MinorId <= 279) {
                i = MinorId - 240;
                *(int *)pBuffer = *(int *)(profile_bytes + 204 + i * 20 + 4);
                result = 1;
                return result;
            }

            if (MinorId >= 280 && MinorId <= 319) {
                i = MinorId - 280;
                *(int *)pBuffer = *(int *)(profile_bytes + 204 + i * 20 + 8);
                result = 1;
                return result;
            }

            if (MinorId >= 320 && MinorId <= 359) {
                i = MinorId - 320;
                *(int *)pBuffer = *(int *)(profile_bytes + 204 + i * 20 + 12);
                result = 1;
                return result;
            }

            // Reports the IO id of entry i with the smallest width that holds it. Ids up to 255 go
            // out as 1 byte and larger ones as 2, and *size is overwritten to tell the caller
            // which. The 1-byte case copies the first stored byte, which is the low byte on
            // little-endian Windows hardware.
            if (MinorId >= 360 && MinorId <= 399) {
                i = MinorId - 360;
                if (*(ushort *)(profile_bytes + 204 + i * 20 + 16) <= 255) {
                    buf_size = 1;
                } else {
                    buf_size = 2;
                }
                *size = (sbyte)buf_size;
                memcpy(pBuffer, profile_bytes + 204 + i * 20 + 16, (uint)*size);
                result = 1;
                return result;
            }

            // Ids 620..819 address entries 40..79 with the same five field groups as 200..399. The
            // +40 keeps them clear of the first half. For example, id 625 reads entry 45 at 204 +
            // 900 = 1104.
            if (MinorId >= 620 && MinorId <= 659) {
                i = MinorId - 620 + 40;
                *(ushort *)pBuffer = *(ushort *)(profile_bytes + 204 + i * 20);
                result = 1;
                return result;
            }

            if (MinorId >= 660 && MinorId <= 699) {
                i = MinorId - 660 + 40;
                *(int *)pBuffer = *(int *)(profile_bytes + 204 + i * 20 + 4);
                result = 1;
                return result;
            }

            if (MinorId >= 700 && MinorId <= 739) {
                i = MinorId - 700 + 40;
                *(int *)pBuffer = *(int *)(profile_bytes + 204 + i * 20 + 8);
                result = 1;
                return result;
            }

            if (MinorId >= 740 && MinorId <= 779) {
                i = MinorId - 740 + 40;
                *(int *)pBuffer = *(int *)(profile_bytes + 204 + i * 20 + 12);
                result = 1;
                return result;
            }

            // The second-half counterpart of the 360..399 IO-id read, with the same 1-or-2-byte
            // size reporting.
            if (MinorId >= 780 && MinorId <= 819) {
                i = MinorId - 780 + 40;
                if (*(ushort *)(profile_bytes + 204 + i * 20 + 16) <= 255) {
                    buf_size = 1;
                } else {
                    buf_size = 2;
                }
                *size = (sbyte)buf_size;
                memcpy(pBuffer, profile_bytes + 204 + i * 20 + 16, (uint)*size);
                result = 1;
                return result;
            }
            // An unknown id in the profile namespace returns 0 here and is never retried against
            // the base block. This keeps the two id namespaces separate even where numbers
            // overlap.
            result = 0;
            return result;
        }

        // base params
        if (MinorId == 100) {
            *pBuffer = (sbyte)base_bytes[0];
            result = 1;
            return result;
        }

        // The base-block reads start here. Ids 101..103 copy *size bytes from three areas at
        // offsets 1, 34 and 67, which are spaced 33 bytes apart. The caller's size decides how
        // much is read, so it must not exceed the area it addresses.
        if (MinorId == 101) {
            for (i = 0; i < *size; i++) {
                pBuffer[i] = *(sbyte *)(base_bytes + 1 + i);
            }
            result = 1;
            return result;
        }

        if (MinorId == 102) {
            for (i = 0; i < *size; i++) {
                pBuffer[i] = *(sbyte *)(base_bytes + 34 + i);
            }
            result = 1;
            return result;
        }

        if (MinorId == 103) {
            for (i = 0; i < *size; i++) {
                pBuffer[i] = *(sbyte *)(base_bytes + 67 + i);
            }
            result = 1;
            return result;
        }

        // Two 41-byte areas at 100 and 141. For example, id 111 starts reading at 100 + 41 = 141.
        if (MinorId >= 110 && MinorId <= 111) {
            for (i = 0; i < *size; i++) {
                pBuffer[i] = *(sbyte *)(base_bytes + 100 + (MinorId - 110) * 41 + i);
            }
            result = 1;
            return result;
        }

        // Two consecutive 2-byte fields at 182 and 184, followed by id 122 at 186.
        if (MinorId >= 120 && MinorId <= 121) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 182 + (MinorId - 120) * 2);
            result = 1;
            return result;
        }

        if (MinorId == 122) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 186);
            result = 1;
            return result;
        }

        if (MinorId == 123) {
            *pBuffer = (sbyte)base_bytes[188];
            result = 1;
            return result;
        }

        // Ten 17-byte areas starting at 206, each copied up to *size bytes. For example, id 135
        // starts at 206 + 5 * 17 = 291. The last area ends at 375, just before id 750's field at
        // 376.
        if (MinorId >= 130 && MinorId <= 139) {
            for (i = 0; i < *size; i++) {
                pBuffer[i] = *(sbyte *)(base_bytes + 206 + (MinorId - 130) * 17 + i);
            }
            result = 1;
            return result;
        }

        // Single ids such as 750, 755 and 758 are tested before the numeric ranges further down.
        // None of those ranges contains them, so reordering would not change which branch is
        // taken.
        if (MinorId == 750) {
            for (i = 0; i < *size; i++) {
                pBuffer[i] = *(sbyte *)(base_bytes + 376 + i);
            }
            result = 1;
            return result;
        }

        if (MinorId == 140) {
            for (i = 0; i < *size; i++) {
                pBuffer[i] = *(sbyte *)(base_bytes + 189 + i);
            }
            result = 1;
            return result;
        }

        if (MinorId == 141) {
            for (i = 0; i < *size; i++) {
                pBuffer[i] = *(sbyte *)(base_bytes + 393 + i);
            }
            result = 1;
            return result;
        }

        if (MinorId == 200) {
            *pBuffer = *(sbyte *)(base_bytes + 436);
            result = 1;
            return result;
        }

        if (MinorId == 201) {
            *pBuffer = (sbyte)base_bytes[437];
            result = 1;
            return result;
        }

        if (MinorId == 202) {
            *(int *)pBuffer = *(int *)(base_bytes + 440);
            result = 1;
            return result;
        }

        if (MinorId == 203) {
            *(int *)pBuffer = *(int *)(base_bytes + 444);
            result = 1;
            return result;
        }

        if (MinorId == 204) {
            *pBuffer = (sbyte)base_bytes[448];
            result = 1;
            return result;
        }

        if (MinorId == 206) {
            memcpy(pBuffer, base_bytes + 452, 2);
            result = 1;
            return result;
        }

        if (MinorId == 207) {
            memcpy(pBuffer, base_bytes + 454, 2);
            result = 1;
            return result;
        }

        if (MinorId == 208) {
            *pBuffer = (sbyte)base_bytes[456];
            result = 1;
            return result;
        }

        if (MinorId == 209) {
            *pBuffer = (sbyte)base_bytes[457];
            result = 1;
            return result;
        }

        if (MinorId == 205) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 450);
            result = 1;
            return result;
        }

        if (MinorId == 210) {
            *pBuffer = (sbyte)base_bytes[468];
            result = 1;
            return result;
        }

        if (MinorId == 220) {
            *pBuffer = (sbyte)base_bytes[469];
            result = 1;
            return result;
        }

        if (MinorId == 226) {
            *pBuffer = (sbyte)base_bytes[467];
            result = 1;
            return result;
        }

        if (MinorId == 260) {
            *pBuffer = (sbyte)base_bytes[470];
            result = 1;
            return result;
        }

        if (MinorId == 265) {
            *pBuffer = (sbyte)base_bytes[488];
            result = 1;
            return result;
        }

        // The single-byte fields at 22272 and above lie past the end of the 12-byte table at
        // 15072, which ends at 15072 + 600 * 12 = 22272.
        if (MinorId == 266) {
            *pBuffer = (sbyte)base_bytes[22273];
            result = 1;
            return result;
        }

        if (MinorId == 268) {
            *pBuffer = (sbyte)base_bytes[22274];
            result = 1;
            return result;
        }

        if (MinorId == 270) {
            *pBuffer = (sbyte)base_bytes[22275];
            result = 1;
            return result;
        }

        if (MinorId == 269) {
            *pBuffer = (sbyte)base_bytes[22276];
            result = 1;
            return result;
        }

        if (MinorId == 275) {
            *pBuffer = (sbyte)base_bytes[22280];
            result = 1;
            return result;
        }

        if (MinorId == 272) {
            *pBuffer = (sbyte)base_bytes[22277];
            result = 1;
            return result;
        }

        if (MinorId == 273) {
            *pBuffer = (sbyte)base_bytes[22278];
            result = 1;
            return result;
        }

        if (MinorId == 274) {
            *pBuffer = (sbyte)base_bytes[22279];
            result = 1;
            return result;
        }

        // Reads a 4-byte value but returns only 2 bytes. The cast to short keeps the low 16 bits,
        // so for example 70000 comes out as 4464.
        if (MinorId == 259) {
            *(short *)pBuffer = (short)*(int *)(base_bytes + 492);
            result = 1;
            return result;
        }

        if (MinorId == 230) {
            *pBuffer = (sbyte)base_bytes[471];
            result = 1;
            return result;
        }

        if (MinorId == 231) {
            *pBuffer = (sbyte)base_bytes[472];
            result = 1;
            return result;
        }

        if (MinorId == 142) {
            *(byte *)pBuffer = base_bytes[410];
            result = 1;
            return result;
        }

        if (MinorId == 143) {
            *(byte *)pBuffer = base_bytes[411];
            result = 1;
            return result;
        }

        // Copies 4 raw bytes from 576 into the buffer, leaving the byte order as stored.
        if (MinorId == 144) {
            memcpy(pBuffer, base_bytes + 576, 4);
            result = 1;
            return result;
        }

        if (MinorId == 146) {
            memcpy(pBuffer, base_bytes + 413, 1);
            result = 1;
            return result;
        }

        if (MinorId == 240) {
            *pBuffer = (sbyte)base_bytes[476];
            result = 1;
            return result;
        }

        if (MinorId == 245) {
            *pBuffer = (sbyte)base_bytes[477];
            result = 1;
            return result;
        }

        if (MinorId == 250) {
            *pBuffer = (sbyte)base_bytes[478];
            result = 1;
            return result;
        }

        if (MinorId == 255) {
            *pBuffer = (sbyte)base_bytes[479];
            result = 1;
            return result;
        }

        if (MinorId == 256) {
            *pBuffer = (sbyte)base_bytes[480];
            result = 1;
            return result;
        }
        if (MinorId == 257) {
            *pBuffer = (sbyte)base_bytes[481];
            result = 1;
            return result;
        }

        if (MinorId == 258) {
            *pBuffer = (sbyte)base_bytes[482];
            result = 1;
            return result;
        }

        if (MinorId == 551) {
            *pBuffer = (sbyte)base_bytes[483];
            result = 1;
            return result;
        }

        if (MinorId == 552) {
            *(int *)pBuffer = *(int *)(base_bytes + 484);
            result = 1;
            return result;
        }

        if (MinorId == 699) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 580);
            result = 1;
            return result;
        }

        if (MinorId == 698) {
            *pBuffer = (sbyte)base_bytes[582];
            result = 1;
            return result;
        }

        if (MinorId == 271) {
            *pBuffer = (sbyte)base_bytes[583];
            result = 1;
            return result;
        }

        if (MinorId == 300) {
            *pBuffer = *(sbyte *)(base_bytes + 508);
            result = 1;
            return result;
        }
        if (MinorId == 400) {
            *(byte *)pBuffer = base_bytes[510];
            result = 1;
            return result;
        }

        if (MinorId == 401) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 512);
            result = 1;
            return result;
        }

        if (MinorId == 402) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 514);
            result = 1;
            return result;
        }

        if (MinorId == 403) {
            *(byte *)pBuffer = base_bytes[516];
            result = 1;
            return result;
        }

        if (MinorId == 404) {
            *(byte *)pBuffer = base_bytes[517];
            result = 1;
            return result;
        }

        if (MinorId == 405) {
            *(byte *)pBuffer = base_bytes[518];
            result = 1;
            return result;
        }

        if (MinorId == 412) {
            *(byte *)pBuffer = base_bytes[528];
            result = 1;
            return result;
        }

        if (MinorId == 406) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 520);
            result = 1;
            return result;
        }

        if (MinorId == 433) {
            *(byte *)pBuffer = base_bytes[522];
            result = 1;
            return result;
        }

        if (MinorId == 407) {
            *(byte *)pBuffer = base_bytes[523];
            result = 1;
            return result;
        }

        if (MinorId == 408) {
            *(byte *)pBuffer = base_bytes[524];
            result = 1;
            return result;
        }

        if (MinorId == 409) {
            *(byte *)pBuffer = base_bytes[525];
            result = 1;
            return result;
        }

        if (MinorId == 410) {
            *(byte *)pBuffer = base_bytes[526];
            result = 1;
            return result;
        }

        if (MinorId == 411) {
            *(byte *)pBuffer = base_bytes[527];
            result = 1;
            return result;
        }

        if (MinorId == 267) {
            *(byte *)pBuffer = base_bytes[489];
            result = 1;
            return result;
        }

        // A 2-byte field at 434, just after the 16-byte field at 416..431 that id 755 reads.
        if (MinorId == 758) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 434);
            result = 1;
            return result;
        }

        if (MinorId == 290) {
            *(byte *)pBuffer = base_bytes[22392];
            result = 1;
            return result;
        }

        if (MinorId == 553) {
            *(byte *)pBuffer = base_bytes[22374];
            result = 1;
            return result;
        }

        // Copies a fixed 10 bytes at 22375..22384, whatever *size says.
        if (MinorId == 554) {
            memcpy(pBuffer, base_bytes + 22375, 10);
            result = 1;
            return result;
        }

        if (MinorId == 755) {
            memcpy(pBuffer, base_bytes + 416, 16);
            result = 1;
            return result;
        }

        if (MinorId == 414) {
            *(byte *)pBuffer = base_bytes[529];
            result = 1;
            return result;
        }

        if (MinorId == 415) {
            *(byte *)pBuffer = base_bytes[530];
            result = 1;
            return result;
        }

        if (MinorId == 416) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 532);
            result = 1;
            return result;
        }

        if (MinorId == 417) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 534);
            result = 1;
            return result;
        }

        // Four consecutive 2-byte fields at 536..543. For example, id 420 reads 536 + 4 = 540.
        if (MinorId >= 418 && MinorId <= 421) {
            tpms = MinorId - 418;
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 536 + tpms * 2);
            result = 1;
            return result;
        }

        // Another four 2-byte fields at 544..551, laid out the same way as the 418..421 group.
        if (MinorId >= 422 && MinorId <= 425) {
            j = MinorId - 422;
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 544 + j * 2);
            result = 1;
            return result;
        }

        if (MinorId == 427) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 552);
            result = 1;
            return result;
        }

        if (MinorId == 298) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 558);
            result = 1;
            return result;
        }

        if (MinorId == 299) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 560);
            result = 1;
            return result;
        }

        if (MinorId == 428) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 554);
            result = 1;
            return result;
        }

        if (MinorId == 429) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 556);
            result = 1;
            return result;
        }

        if (MinorId == 501) {
            *(byte *)pBuffer = base_bytes[22272];
            result = 1;
            return result;
        }

        if (MinorId == 500) {
            *pBuffer = *(sbyte *)(base_bytes + 509);
            result = 1;
            return result;
        }

        if (MinorId == 600) {
            *(byte *)pBuffer = base_bytes[568];
            result = 1;
            return result;
        }

        if (MinorId == 145) {
            *(byte *)pBuffer = base_bytes[412];
            result = 1;
            return result;
        }

        if (MinorId == 310) {
            *(byte *)pBuffer = base_bytes[22284];
            result = 1;
            return result;
        }

        if (MinorId == 430) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 22286);
            result = 1;
            return result;
        }

        if (MinorId == 431) {
            *(int *)pBuffer = *(int *)(base_bytes + 22292);
            result = 1;
            return result;
        }

        if (MinorId == 432) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 22288);
            result = 1;
            return result;
        }

        // Reads a 4-byte value and keeps only its low byte. For example, 300 comes out as 44.
        if (MinorId == 439) {
            *pBuffer = (sbyte)*(int *)(base_bytes + 22296);
            result = 1;
            return result;
        }

        if (MinorId == 434) {
            *(byte *)pBuffer = base_bytes[22300];
            result = 1;
            return result;
        }

        if (MinorId == 435) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 22302);
            result = 1;
            return result;
        }

        if (MinorId == 436) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 22304);
            result = 1;
            return result;
        }

        if (MinorId == 437) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 22306);
            result = 1;
            return result;
        }

        if (MinorId == 438) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 22308);
            result = 1;
            return result;
        }

        if (MinorId == 221) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 22316);
            result = 1;
            return result;
        }

        if (MinorId == 222) {
            *(int *)pBuffer = *(int *)(base_bytes + 22320);
            result = 1;
            return result;
        }

        if (MinorId == 312) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 22310);
            result = 1;
            return result;
        }

        if (MinorId == 313) {
            *(byte *)pBuffer = base_bytes[22312];
            result = 1;
            return result;
        }

        if (MinorId == 314) {
            *(byte *)pBuffer = base_bytes[22313];
            result = 1;
            return result;
        }

        if (MinorId == 315) {
            *(byte *)pBuffer = base_bytes[22314];
            result = 1;
            return result;
        }

        if (MinorId == 147) {
            *(byte *)pBuffer = base_bytes[22324];
            result = 1;
            return result;
        }

        // strncpy copies up to 40 bytes and zero-fills the rest if the source string is shorter.
        // If the stored string fills all 40 bytes, no terminator is written, so pBuffer needs at
        // least 40 bytes.
        if (MinorId == 148) {
            strncpy(pBuffer, (sbyte *)(base_bytes + 22325), 40);
            result = 1;
            return result;
        }

        if (MinorId == 149) {
            *(byte *)pBuffer = base_bytes[22366];
            result = 1;
            return result;
        }

        if (MinorId == 153) {
            *(byte *)pBuffer = base_bytes[22368];
            result = 1;
            return result;
        }

        if (MinorId == 154) {
            *(byte *)pBuffer = base_bytes[22369];
            result = 1;
            return result;
        }

        if (MinorId == 155) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 22370);
            result = 1;
            return result;
        }

        if (MinorId == 156) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 22372);
            result = 1;
            return result;
        }

        if (MinorId == 150) {
            *(byte *)pBuffer = base_bytes[414];
            result = 1;
            return result;
        }

        if (MinorId == 151) {
            *(byte *)pBuffer = base_bytes[415];
            result = 1;
            return result;
        }

        if (MinorId == 261) {
            *(byte *)pBuffer = base_bytes[458];
            result = 1;
            return result;
        }

        if (MinorId == 262) {
            *(byte *)pBuffer = base_bytes[459];
            result = 1;
            return result;
        }

        if (MinorId == 263) {
            *(byte *)pBuffer = base_bytes[460];
            result = 1;
            return result;
        }

        if (MinorId == 264) {
            *(byte *)pBuffer = base_bytes[461];
            result = 1;
            return result;
        }

        if (MinorId == 223) {
            *(byte *)pBuffer = base_bytes[462];
            result = 1;
            return result;
        }

        if (MinorId == 224) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 464);
            result = 1;
            return result;
        }

        if (MinorId == 225) {
            *(byte *)pBuffer = base_bytes[466];
            result = 1;
            return result;
        }

        if (MinorId == 601) {
            *(int *)pBuffer = *(int *)(base_bytes + 572);
            result = 1;
            return result;
        }

        // Ids 510..548 address three 36-byte records at 584, 620 and 656, which end at 692 where
        // the 4-byte table begins. Each group of three ids selects one field across records 0..2.
        // For example, id 527 reads record 2, field +12, at 584 + 72 + 12 = 668.
        if (MinorId >= 510 && MinorId <= 512) {
            memcpy(pBuffer, base_bytes + 584 + (MinorId - 510) * 36, 4);
            result = 1;
            return result;
        }

        if (MinorId >= 513 && MinorId <= 515) {
            memcpy(pBuffer, base_bytes + 584 + (MinorId - 513) * 36 + 4, 1);
            result = 1;
            return result;
        }

        if (MinorId >= 516 && MinorId <= 518) {
            memcpy(pBuffer, base_bytes + 584 + (MinorId - 516) * 36 + 5, 1);
            result = 1;
            return result;
        }

        if (MinorId >= 519 && MinorId <= 521) {
            memcpy(pBuffer, base_bytes + 584 + (MinorId - 519) * 36 + 6, 1);
            result = 1;
            return result;
        }

        // Ids 503 and 502 have no per-record group and only ever read record 0's fields at +8 and
        // +10.
        if (MinorId == 503) {
            memcpy(pBuffer, base_bytes + 584 + 8, 2);
            result = 1;
            return result;
        }

        if (MinorId == 502) {
            memcpy(pBuffer, base_bytes + 584 + 10, 1);
            result = 1;
            return result;
        }

        if (MinorId >= 522 && MinorId <= 524) {
            memcpy(pBuffer, base_bytes + 584 + (MinorId - 522) * 36 + 11, 1);
            result = 1;
            return result;
        }

        if (MinorId >= 525 && MinorId <= 527) {
            memcpy(pBuffer, base_bytes + 584 + (MinorId - 525) * 36 + 12, 1);
            result = 1;
            return result;
        }

        // Copies the 10-byte field at +13 of each record, which fills bytes 13..22 before the
        // 1-byte field at +23.
        if (MinorId >= 528 && MinorId <= 530) {
            memcpy(pBuffer, base_bytes + 584 + (MinorId - 528) * 36 + 13, 10);
            result = 1;
            return result;
        }

        if (MinorId >= 531 && MinorId <= 533) {
            memcpy(pBuffer, base_bytes + 584 + (MinorId - 531) * 36 + 23, 1);
            result = 1;
            return result;
        }

        if (MinorId >= 534 && MinorId <= 536) {
            memcpy(pBuffer, base_bytes + 584 + (MinorId - 534) * 36 + 24, 5);
            result = 1;
            return result;
        }

        if (MinorId >= 537 && MinorId <= 539) {
            memcpy(pBuffer, base_bytes + 584 + (MinorId - 537) * 36 + 30, 2);
            result = 1;
            return result;
        }

        if (MinorId >= 540 && MinorId <= 542) {
            memcpy(pBuffer, base_bytes + 584 + (MinorId - 540) * 36 + 32, 1);
            result = 1;
            return result;
        }

        if (MinorId >= 543 && MinorId <= 545) {
            memcpy(pBuffer, base_bytes + 584 + (MinorId - 543) * 36 + 33, 1);
            result = 1;
            return result;
        }

        if (MinorId >= 546 && MinorId <= 548) {
            memcpy(pBuffer, base_bytes + 584 + (MinorId - 546) * 36 + 34, 1);
            result = 1;
            return result;
        }

        if (MinorId == 316) {
            *(int *)pBuffer = *(int *)(base_bytes + 22388);
            result = 1;
            return result;
        }

        // A table of 500 four-byte values at 12892..14891. For example, id 21010 reads 12892 + 40
        // = 12932.
        if (MinorId >= 21000 && MinorId <= 21499) {
            memcpy(pBuffer, base_bytes + 12892 + (MinorId - 21000) * 4, 4);
            result = 1;
            return result;
        }

        // Nine 20-byte records at 14892..15071, holding 2-byte fields at +0, +2 and +16 and 4-byte
        // fields at +4, +8 and +12. Each id group picks one field across all nine records.
        if (MinorId >= 650 && MinorId <= 658) {
            tpms = MinorId - 650;
            memcpy(pBuffer, base_bytes + 14892 + tpms * 20, 2);
            result = 1;
            return result;
        }

        if (MinorId >= 659 && MinorId <= 667) {
            tpms = MinorId - 659;
            memcpy(pBuffer, base_bytes + 14892 + tpms * 20 + 2, 2);
            result = 1;
            return result;
        }

        if (MinorId >= 668 && MinorId <= 676) {
            tpms = MinorId - 668;
            memcpy(pBuffer, base_bytes + 14892 + tpms * 20 + 4, 4);
            result = 1;
            return result;
        }

        if (MinorId >= 677 && MinorId <= 685) {
            tpms = MinorId - 677;
            memcpy(pBuffer, base_bytes + 14892 + tpms * 20 + 8, 4);
            result = 1;
            return result;
        }

        if (MinorId >= 686 && MinorId <= 694) {
            tpms = MinorId - 686;
            memcpy(pBuffer, base_bytes + 14892 + tpms * 20 + 12, 4);
            result = 1;
            return result;
        }

        if (MinorId >= 760 && MinorId <= 768) {
            tpms = MinorId - 760;
            memcpy(pBuffer, base_bytes + 14892 + tpms * 20 + 16, 2);
            result = 1;
            return result;
        }

        // A table of 12-byte entries at 15072. Ids 900..999 select entries 0..99.
        if (MinorId >= 900 && MinorId <= 999) {
            memcpy(pBuffer, base_bytes + 15072 + (MinorId - 900) * 12, 12);
            result = 1;
            return result;
        }

        // Ids 20000..20499 continue the same 12-byte table at entries 100..599. For example, 20000
        // reads 15072 + 1200 = 16272.
        if (MinorId >= 20000 && MinorId <= 20499) {
            memcpy(pBuffer, base_bytes + 15072 + (MinorId - 20000 + 100) * 12, 12);
            result = 1;
            return result;
        }

        // Fifty 4-byte values at 692..891. This block follows the record area and ends where the
        // 8-byte table begins.
        if (MinorId >= 700 && MinorId <= 749) {
            j = MinorId - 700;
            *(int *)pBuffer = *(int *)(base_bytes + 692 + j * 4);
            result = 1;
            return result;
        }

        // Eight 9-byte entries at 22432..22503, followed by id 577's byte at 22504.
        if (MinorId >= 581 && MinorId <= 588) {
            j = MinorId - 581;
            memcpy(pBuffer, base_bytes + 22432 + j * 9, 9);
            result = 1;
            return result;
        }

        // One 500-entry table of 8-byte values at 892..4891 is reached through four id ranges:
        // 780..899 gives entries 0..119, 330..399 gives 120..189, 440..499 gives 190..249, and
        // 20500..20749 gives 250..499.
        if (MinorId >= 780 && MinorId <= 899) {
            j = MinorId - 780;
            memcpy(pBuffer, base_bytes + 892 + j * 8, 8);
            result = 1;
            return result;
        }

        // 250 entries of 16 bytes at 4892..8891, starting right after the 8-byte table.
        if (MinorId >= 20750 && MinorId <= 20999) {
            j = MinorId - 20750;
            memcpy(pBuffer, base_bytes + 4892 + j * 16, 16);
            result = 1;
            return result;
        }
        if (MinorId == 248) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 504);
            result = 1;
            return result;
        }

        if (MinorId == 249) {
            *pBuffer = (sbyte)base_bytes[506];
            result = 1;
            return result;
        }

        if (MinorId == 577) {
            *pBuffer = (sbyte)base_bytes[22504];
            result = 1;
            return result;
        }

        if (MinorId == 578) {
            *(int *)pBuffer = *(int *)(base_bytes + 22428);
            result = 1;
            return result;
        }

        if (MinorId == 579) {
            memcpy(pBuffer, base_bytes + 22396, 15);
            result = 1;
            return result;
        }

        if (MinorId == 580) {
            memcpy(pBuffer, base_bytes + 22412, 15);
            result = 1;
            return result;
        }

        if (MinorId == 251) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 496);
            result = 1;
            return result;
        }

        if (MinorId == 152) {
            *pBuffer = (sbyte)base_bytes[22393];
            result = 1;
            return result;
        }

        if (MinorId == 252) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 498);
            result = 1;
            return result;
        }

        // The value is stored as signed 16-bit. The cast to ushort keeps the same bits, so -1 goes
        // out as the two bytes of 65535 and the caller must read it back as signed.
        if (MinorId == 253) {
            *(ushort *)pBuffer = (ushort)*(short *)(base_bytes + 500);
            result = 1;
            return result;
        }

        if (MinorId == 254) {
            *(ushort *)pBuffer = (ushort)*(short *)(base_bytes + 502);
            result = 1;
            return result;
        }

        // Subtracting 210 maps ids 330..399 onto entries 120..189 of the 8-byte table. For
        // example, 330 reads 892 + 120 * 8 = 1852.
        if (MinorId >= 330 && MinorId <= 399) {
            j = MinorId - 210;
            memcpy(pBuffer, base_bytes + 892 + j * 8, 8);
            result = 1;
            return result;
        }

        // Subtracting 250 maps 440..499 onto entries 190..249, continuing where 330..399 stops.
        if (MinorId >= 440 && MinorId <= 499) {
            j = MinorId - 250;
            memcpy(pBuffer, base_bytes + 892 + j * 8, 8);
            result = 1;
            return result;
        }

        // Subtracting 20250 maps 20500..20749 onto entries 250..499, the end of the table at 4892.
        if (MinorId >= 20500 && MinorId <= 20749) {
            j = MinorId - 20250;
            memcpy(pBuffer, base_bytes + 892 + j * 8, 8);
            result = 1;
            return result;
        }

        if (MinorId == 276) {
            *pBuffer = (sbyte)base_bytes[566];
            result = 1;
            return result;
        }

        if (MinorId == 277) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 562);
            result = 1;
            return result;
        }

        if (MinorId == 278) {
            *pBuffer = (sbyte)base_bytes[567];
            result = 1;
            return result;
        }

        if (MinorId == 279) {
            *(ushort *)pBuffer = *(ushort *)(base_bytes + 564);
            result = 1;
            return result;
        }

        // The base-block id matched no branch. Returning 0 lets the caller tell an unknown id from
        // a field that legitimately holds zero.
        result = 0;
        return result;
    }

    /// <summary>
    /// Writes one profile parameter from param_buf into the profile image at the same offsets
    /// PROFILE_get reads. It returns true for any recognised id, even when the value was rejected
    /// by its range check and nothing was written, and false only for ids it does not handle.
    /// cfg_data_length is used only for the variable-length string area and the IO-id fields.
    /// </summary>
    internal unsafe static bool setProfileParameter(int par_id, sbyte* param_buf, int cfg_data_length, profile* profile_tmp)
    {
        int param_int;
        uint param_uint;
        int i;
        int index;
        bool result;
        uint cfg_data_length_tmp;
        byte* profile_bytes;

        profile_bytes = (byte *)profile_tmp;

        // Values of 99999999 and above are dropped and the old value is kept. The call still
        // reports success.
        if (par_id <= 49) {
            i = par_id;
            param_uint = *(uint *)param_buf;
            if (param_uint < 99999999U) {
                *(uint *)(profile_bytes + i * 4) = param_uint;
            }
            result = true;
            return result;
        }

        // Only 0 and 1 are stored. Any other byte leaves the flag as it was.
        if (par_id == 50) {
            param_int = *param_buf;
            if (param_int == 0 || param_int == 1) {
                *(sbyte *)(profile_bytes + 200) = (sbyte)param_int;
            }
            result = true;
            return result;
        }

        // Ids 105..109 and 116 are stored without any range check.
        if (par_id == 105) {
            param_int = *(ushort *)param_buf;
            *(ushort *)(profile_bytes + 2004) = (ushort)param_int;
            result = true;
            return result;
        }

        if (par_id == 106) {
            param_int = *(ushort *)param_buf;
            *(ushort *)(profile_bytes + 2006) = (ushort)param_int;
            result = true;
            return result;
        }

        if (par_id == 107) {
            param_int = *(ushort *)param_buf;
            *(ushort *)(profile_bytes + 2008) = (ushort)param_int;
            result = true;
            return result;
        }

        if (par_id == 108) {
            param_int = *(ushort *)param_buf;
            *(ushort *)(profile_bytes + 2010) = (ushort)param_int;
            result = true;
            return result;
        }

        if (par_id == 109) {
            param_int = *param_buf;
            *(sbyte *)(profile_bytes + 2014) = (sbyte)param_int;
            result = true;
            return result;
        }

        if (par_id == 116) {
            param_int = *(ushort *)param_buf;
            *(ushort *)(profile_bytes + 2012) = (ushort)param_int;
            result = true;
            return result;
        }

        // Copies 16 bytes unconditionally, so param_buf must hold at least 16 bytes whatever
        // cfg_data_length says.
        if (par_id == 118) {
            memcpy(profile_bytes + 1807, param_buf, 16);
            result = true;
            return result;
        }

        // Accepts 30..65535. Since a ushort cannot exceed 65535, only values below 30 are dropped.
        if (par_id == 119) {
            param_int = *(ushort *)param_buf;
            if (param_int >= 30 && param_int <= 65535) {
                *(ushort *)(profile_bytes + 1804) = (ushort)param_int;
            }
            result = true;
            return result;
        }

        if (par_id == 120) {
            param_int = *param_buf;
            if (param_int >= 0 && param_int <= 2) {
                *(sbyte *)(profile_bytes + 1806) = (sbyte)param_int;
            }
            result = true;
            return result;
        }

        if (par_id == 121) {
            param_int = *param_buf;
            if (param_int == 0 || param_int == 1) {
                *(sbyte *)(profile_bytes + 1823) = (sbyte)param_int;
            }
            result = true;
            return result;
        }

        // Rejects only the all-ones value 4294967295. Every other 32-bit value is stored.
        if (par_id == 122) {
            param_uint = *(uint *)param_buf;
            if (param_uint < 4294967295U) {
                *(uint *)(profile_bytes + 1824) = param_uint;
            }
            result = true;
            return result;
        }

        if (par_id == 123) {
            param_int = *param_buf;
            if (param_int <= 4 && param_int >= 0) {
                *(sbyte *)(profile_bytes + 1828) = (sbyte)param_int;
            }
            result = true;
            return result;
        }

        if (par_id == 124) {
            param_uint = *(uint *)param_buf;
            if (param_uint < 4294967295U) {
                *(uint *)(profile_bytes + 1832) = param_uint;
            }
            result = true;
            return result;
        }

        if (par_id == 125) {
            param_uint = *(uint *)param_buf;
            if (param_uint < 4294967295U) {
                *(uint *)(profile_bytes + 1836) = param_uint;
            }
            result = true;
            return result;
        }

        // Rejects only 65535, the all-ones 16-bit value.
        if (par_id == 126) {
            param_uint = *(ushort *)param_buf;
            if (param_uint < 65535U) {
                *(ushort *)(profile_bytes + 1840) = (ushort)param_uint;
            }
            result = true;
            return result;
        }

        if (par_id == 127) {
            param_int = *param_buf;
            if (param_int == 0 || param_int == 1) {
                *(sbyte *)(profile_bytes + 1842) = (sbyte)param_int;
            }
            result = true;
            return result;
        }

        // Zero is rejected and 1..255 are stored.
        if (par_id == 128) {
            param_int = *(byte *)param_buf;
            if (param_int > 0 && param_int < 256) {
                *(sbyte *)(profile_bytes + 1843) = (sbyte)param_int;
            }
            result = true;
            return result;
        }

        if (par_id == 129) {
            param_uint = *(uint *)param_buf;
            if (param_uint < 4294967295U) {
                *(uint *)(profile_bytes + 1844) = param_uint;
            }
            result = true;
            return result;
        }

        if (par_id == 130) {
            param_int = *param_buf;
            if (param_int == 0 || param_int == 1) {
                *(sbyte *)(profile_bytes + 1848) = (sbyte)param_int;
            }
            result = true;
            return result;
        }

        // Copies at most 131 bytes, the size of the area at 1849..1979. Bytes past cfg_data_length
        // are left unchanged rather than cleared.
        if (par_id == 131) {
            for (index = 0; index < cfg_data_length && index < 1980 - 1849; index++) {
                profile_bytes[1849 + index] = (byte)param_buf[index];
            }
            result = true;
            return result;
        }

        if (par_id == 132) {
            param_uint = *(uint *)param_buf;
            if (param_uint < 4294967295U) {
                *(uint *)(profile_bytes + 1980) = param_uint;
            }
            result = true;
            return result;
        }

        if (par_id == 133) {
            param_int = *param_buf;
            *(sbyte *)(profile_bytes + 2001) = (sbyte)param_int;
            result = true;
            return result;
        }

        // Only 0 and 1 pass. The value is read as an unsigned byte, so negatives cannot slip
        // through.
        if (par_id == 136) {
            param_int = *(byte *)param_buf;
            if (param_int < 2) {
                *(sbyte *)(profile_bytes + 1988) = (sbyte)param_int;
            }
            result = true;
            return result;
        }

        if (par_id == 140) {
            param_int = *(byte *)param_buf;
            if (param_int < 2) {
                *(sbyte *)(profile_bytes + 1989) = (sbyte)param_int;
            }
            result = true;
            return result;
        }

        // Values above 40000 are dropped.
        if (par_id == 137) {
            param_int = *(ushort *)param_buf;
            if (param_int <= 40000) {
                *(ushort *)(profile_bytes + 1984) = (ushort)param_int;
            }
            result = true;
            return result;
        }

        if (par_id == 138) {
            param_int = *(ushort *)param_buf;
            if (param_int <= 40000) {
                *(ushort *)(profile_bytes + 1986) = (ushort)param_int;
            }
            result = true;
            return result;
        }

        if (par_id == 134) {
            param_uint = *(uint *)param_buf;
            if (param_uint < 4294967295U) {
                *(uint *)(profile_bytes + 1996) = param_uint;
            }
            result = true;
            return result;
        }

        // 255 is the only rejected value.
        if (par_id == 135) {
            param_int = *(byte *)param_buf;
            if (param_int < 255) {
                *(sbyte *)(profile_bytes + 2000) = (sbyte)param_int;
            }
            result = true;
            return result;
        }

        // The +0 field of entries 0..39 is written unchecked.
        if (par_id >= 200 && par_id <= 239) {
            index = par_id - 200;
            *(ushort *)(profile_bytes + 204 + index * 20) = *(ushort *)param_buf;
            result = true;
            return result;
        }

        // Signed values within plus or minus 2,000,000,000 are accepted. Anything further out
        // leaves the field unchanged.
        if (par_id >= 240 && par_id <= 279) {
            index = par_id - 240;
            param_int = *(int *)param_buf;
            if (param_int >= -2000000000 && param_int <= 2000000000) {
                *(int *)(profile_bytes + 204 + index * 20 + 4) = param_int;
            }
            result = true;
            return result;
        }

        if (par_id >= 280 && par_id <= 319) {
            index = par_id - 280;
            param_int = *(int *)param_buf;
            if (param_int >= -2000000000 && param_int <= 2000000000) {
                *(int *)(profile_bytes + 204 + index * 20 + 8) = param_int;
            }
            result = true;
            return result;
        }

        // The +12 field accepts only 0..2,000,000,000, so negative values are dropped.
        if (par_id >= 320 && par_id <= 359) {
            index = par_id - 320;
            param_int = *(int *)param_buf;
            if (param_int >= 0 && param_int <= 2000000000) {
                *(int *)(profile_bytes + 204 + index * 20 + 12) = param_int;
            }
            result = true;
            return result;
        }

        // The 2-byte IO id is cleared first, so a 1-byte write leaves the other byte zero. For
        // example, length 1 with byte 5 stores id 5. The length is cast to uint, so a negative
        // length becomes huge and is capped at 2.
        if (par_id >= 360 && par_id <= 399) {
            index = par_id - 360;
            *(ushort *)(profile_bytes + 204 + index * 20 + 16) = 0;
            if ((uint)cfg_data_length <= 2U) {
                cfg_data_length_tmp = (uint)cfg_data_length;
            } else {
                cfg_data_length_tmp = 2U;
            }
            memcpy(profile_bytes + 204 + index * 20 + 16, param_buf, cfg_data_length_tmp);
            result = true;
            return result;
        }

        // Entries 40..79 are written by the second id range with the same rules as 200..399.
        if (par_id >= 620 && par_id <= 659) {
            index = par_id - 620 + 40;
            *(ushort *)(profile_bytes + 204 + index * 20) = *(ushort *)param_buf;
            result = true;
            return result;
        }

        if (par_id >= 660 && par_id <= 699) {
            index = par_id - 660 + 40;
            param_int = *(int *)param_buf;
            if (param_int >= -2000000000 && param_int <= 2000000000) {
                *(int *)(profile_bytes + 204 + index * 20 + 4) = param_int;
            }
            result = true;
            return result;
        }

        if (par_id >= 700 && par_id <= 739) {
            index = par_id - 700 + 40;
            param_int = *(int *)param_buf;
            if (param_int >= -2000000000 && param_int <= 2000000000) {
                *(int *)(profile_bytes + 204 + index * 20 + 8) = param_int;
            }
            result = true;
            return result;
        }

        if (par_id >= 740 && par_id <= 779) {
            index = par_id - 740 + 40;
            param_int = *(int *)param_buf;
            if (param_int >= 0 && param_int <= 2000000000) {
                *(int *)(profile_bytes + 204 + index * 20 + 12) = param_int;
            }
            result = true;
            return result;
        }

        // The IO-id write for entries 40..79, with the same clear-then-copy of at most 2 bytes.
        if (par_id >= 780 && par_id <= 819) {
            index = par_id - 780 + 40;
            *(ushort *)(profile_bytes + 204 + index * 20 + 16) = 0;
            if ((uint)cfg_data_length <= 2U) {
                cfg_data_length_tmp = (uint)cfg_data_length;
            } else {
                cfg_data_length_tmp = 2U;
            }
            memcpy(profile_bytes + 204 + index * 20 + 16, param_buf, cfg_data_length_tmp);
            result = true;
            return result;
        }
        // The id matched no profile branch.
        result = false;
        return result;
    }

    /// <summary>
    /// Writes a subset of base-block parameters: the tables, the nine 20-byte records, and several
    /// scalar fields. It uses the same offsets as the base half of PROFILE_get. It returns true for
    /// a handled id, even when a range check dropped the value, and false otherwise.
    /// cfg_data_length is not consulted; each branch copies its fixed width from param_buf.
    /// </summary>
    internal unsafe static bool setBaseParameter3(int par_id, sbyte* param_buf, int cfg_data_length, _base_config* base_config_tmp)
    {
        int param_int;
        int index;
        bool result;
        byte* base_bytes;

        base_bytes = (byte *)base_config_tmp;

        // Each of these groups writes one field of the nine 20-byte records at 14892, with the
        // same widths the getter reads.
        if (par_id >= 650 && par_id <= 658) {
            index = par_id - 650;
            memcpy(base_bytes + 14892 + index * 20, param_buf, 2U);
            result = true;
            return result;
        }

        if (par_id >= 659 && par_id <= 667) {
            index = par_id - 659;
            memcpy(base_bytes + 14892 + index * 20 + 2, param_buf, 2U);
            result = true;
            return result;
        }

        if (par_id >= 668 && par_id <= 676) {
            index = par_id - 668;
            memcpy(base_bytes + 14892 + index * 20 + 4, param_buf, 4U);
            result = true;
            return result;
        }

        if (par_id >= 677 && par_id <= 685) {
            index = par_id - 677;
            memcpy(base_bytes + 14892 + index * 20 + 8, param_buf, 4U);
            result = true;
            return result;
        }

        if (par_id >= 686 && par_id <= 694) {
            index = par_id - 686;
            memcpy(base_bytes + 14892 + index * 20 + 12, param_buf, 4U);
            result = true;
            return result;
        }

        if (par_id >= 760 && par_id <= 768) {
            index = par_id - 760;
            memcpy(base_bytes + 14892 + index * 20 + 16, param_buf, 2U);
            result = true;
            return result;
        }

        // Writes a 12-byte entry. Ids 900..999 reach entries 0..99 and 20000..20499 reach
        // 100..599.
        if (par_id >= 900 && par_id <= 999) {
            memcpy(base_bytes + 15072 + (par_id - 900) * 12, param_buf, 12U);
            result = true;
            return result;
        }

        if (par_id >= 20000 && par_id <= 20499) {
            memcpy(base_bytes + 15072 + (par_id - 20000 + 100) * 12, param_buf, 12U);
            result = true;
            return result;
        }

        // Writes one of the fifty 4-byte values at 692 without a range check.
        if (par_id >= 700 && par_id <= 749) {
            index = par_id - 700;
            *(int *)(base_bytes + 692 + index * 4) = *(int *)param_buf;
            result = true;
            return result;
        }

        if (par_id >= 780 && par_id <= 899) {
            index = par_id - 780;
            memcpy(base_bytes + 892 + index * 8, param_buf, 8U);
            result = true;
            return result;
        }

        if (par_id >= 20750 && par_id <= 20999) {
            index = par_id - 20750;
            memcpy(base_bytes + 4892 + index * 16, param_buf, 16U);
            result = true;
            return result;
        }

        // Writes a 9-byte entry. param_buf must hold 9 bytes.
        if (par_id >= 581 && par_id <= 588) {
            index = par_id - 581;
            memcpy(base_bytes + 22432 + index * 9, param_buf, 9U);
            result = true;
            return result;
        }

        // Accepts 1..10000, so zero and larger values leave the old value.
        if (par_id == 248) {
            param_int = *(ushort *)param_buf;
            if (param_int >= 1 && param_int <= 10000) {
                *(ushort *)(base_bytes + 504) = (ushort)param_int;
            }
            result = true;
            return result;
        }

        // The byte is read as signed, so the check passes for 0, 1 and every negative value.
        if (par_id == 249) {
            param_int = *param_buf;
            if (param_int <= 1) {
                *(sbyte *)(base_bytes + 506) = (sbyte)param_int;
            }
            result = true;
            return result;
        }

        if (par_id == 251) {
            param_int = *(ushort *)param_buf;
            if (param_int >= 1 && param_int <= 10000) {
                *(ushort *)(base_bytes + 496) = (ushort)param_int;
            }
            result = true;
            return result;
        }

        if (par_id == 252) {
            param_int = *(ushort *)param_buf;
            if (param_int >= 1 && param_int <= 10000) {
                *(ushort *)(base_bytes + 498) = (ushort)param_int;
            }
            result = true;
            return result;
        }

        // Signed 16-bit values within plus or minus 10000 are stored.
        if (par_id == 253) {
            param_int = *(short *)param_buf;
            if (param_int >= -10000 && param_int <= 10000) {
                *(short *)(base_bytes + 500) = (short)param_int;
            }
            result = true;
            return result;
        }
        if (par_id == 254) {
            param_int = *(short *)param_buf;
            if (param_int >= -10000 && param_int <= 10000) {
                *(short *)(base_bytes + 502) = (short)param_int;
            }
            result = true;
            return result;
        }

        // Only 0 and 1 are stored.
        if (par_id == 223) {
            param_int = *(byte *)param_buf;
            if (param_int == 0 || param_int == 1) {
                *(sbyte *)(base_bytes + 462) = (sbyte)param_int;
            }
            result = true;
            return result;
        }

        if (par_id == 224) {
            param_int = *(ushort *)param_buf;
            if (param_int <= 10000) {
                *(ushort *)(base_bytes + 464) = (ushort)param_int;
            }
            result = true;
            return result;
        }

        // An unsigned byte always satisfies this check, so every value is stored.
        if (par_id == 225) {
            param_int = *(byte *)param_buf;
            if (param_int <= 255) {
                *(sbyte *)(base_bytes + 466) = (sbyte)param_int;
            }
            result = true;
            return result;
        }

        if (par_id == 152) {
            param_int = *(byte *)param_buf;
            if (param_int <= 255) {
                *(sbyte *)(base_bytes + 22393) = (sbyte)param_int;
            }
            result = true;
            return result;
        }

        // The value is read as a ushort, which always passes this check, so every value is stored.
        if (par_id == 427) {
            param_int = *(ushort *)param_buf;
            if (param_int <= 65535) {
                *(ushort *)(base_bytes + 552) = (ushort)param_int;
            }
            result = true;
            return result;
        }

        if (par_id == 298) {
            param_int = *(ushort *)param_buf;
            if (param_int <= 65535) {
                *(ushort *)(base_bytes + 558) = (ushort)param_int;
            }
            result = true;
            return result;
        }

        if (par_id == 299) {
            param_int = *(ushort *)param_buf;
            if (param_int <= 65535) {
                *(ushort *)(base_bytes + 560) = (ushort)param_int;
            }
            result = true;
            return result;
        }

        if (par_id == 428) {
            param_int = *(ushort *)param_buf;
            if (param_int <= 65535) {
                *(ushort *)(base_bytes + 554) = (ushort)param_int;
            }
            result = true;
            return result;
        }

        if (par_id == 429) {
            param_int = *(ushort *)param_buf;
            if (param_int <= 65535) {
                *(ushort *)(base_bytes + 556) = (ushort)param_int;
            }
            result = true;
            return result;
        }

        // Same index shifts as the getter: 330..399 maps to entries 120..189, 440..499 to
        // 190..249, and 20500..20749 to 250..499 of the 8-byte table.
        if (par_id >= 330 && par_id <= 399) {
            index = par_id - 210;
            memcpy(base_bytes + 892 + index * 8, param_buf, 8U);
            result = true;
            return result;
        }

        if (par_id >= 440 && par_id <= 499) {
            index = par_id - 250;
            memcpy(base_bytes + 892 + index * 8, param_buf, 8U);
            result = true;
            return result;
        }

        if (par_id >= 20500 && par_id <= 20749) {
            index = par_id - 20250;
            memcpy(base_bytes + 892 + index * 8, param_buf, 8U);
            result = true;
            return result;
        }
        // The id is not among the base ids this setter handles.
        result = false;
        return result;
    }

    internal static void ECO_autoselect()
    {
    }

    /// <summary>
    /// True if the stored flag is set or the test reports eco driving. Because || short-circuits,
    /// testEcoDrivingEnabled is not called when the flag is already true.
    /// </summary>
    internal static bool VCP_isEcoDrivingEnabled()
    {
        bool result;

        result = ecoDrivingEnabled || testEcoDrivingEnabled();
        return result;
    }

    internal static void VCP_setEcoDrivingEnabled(bool enabled)
    {
        ecoDrivingEnabled = enabled;
    }

    /// <summary>
    /// Returns the flag last set by VCP_setAuthorizedIDsEnabled.
    /// </summary>
    internal static bool VCP_isAuthorizedIDsEnabled()
    {
        bool result;

        result = authorizedIDsEnabled;
        return result;
    }

    internal static void VCP_setAuthorizedIDsEnabled(bool enabled)
    {
        authorizedIDsEnabled = enabled;
    }

    /// <summary>
    /// True when the current hardware version matches any of three variants.
    /// </summary>
    internal static bool isMobileyeAvailable()
    {
        bool result;

        result = VCPLibrary.HardwareVersion.Current.IsPro() || VCPLibrary.HardwareVersion.Current.IsTcoHCV() || VCPLibrary.HardwareVersion.Current.IsTcoLCV();
        return result;
    }

    /// <summary>
    /// Looks at the IO id stored at +16 of IO-table entry i. If that IO is not available, it clears
    /// bit 0 of the entry's +0 field and leaves the other bits. For example, 0x0005 becomes 0x0004.
    /// </summary>
    internal unsafe static void disableUnavailableIO(profile* prof, int i)
    {
        byte* profile_bytes = (byte *)prof;

        if (!VCP.IO_id.IsAvailable(*(ushort *)(profile_bytes + 204 + i * 20 + 16))) {
            *(ushort *)(profile_bytes + 204 + i * 20) = (ushort)(*(ushort *)(profile_bytes + 204 + i * 20) & 0xfffe);
        }
    }

    /// <summary>
    /// Sets ecoDriveSupported when entry i's IO id is available and is an eco-drive IO. It never
    /// clears the flag, so once set it stays set across later calls.
    /// </summary>
    internal unsafe static void detectEcoDriveIO(profile* prof, int i)
    {
        int overSpeedID = *(ushort *)((byte *)prof + 204 + i * 20 + 16);

        if (!VCP.IO_id.IsAvailable(overSpeedID)) {
            return;
        }

        if (VCP.IO_id.IsEcoDrive(overSpeedID)) {
            ecoDriveSupported = true;
        }
    }

    /// <summary>
    /// Runs the IO pass before the parameter pass.
    /// </summary>
    internal static void VCP_disableUnneeded(ResourceManager rm)
    {
        VCP_disableUnneededIOs(rm);
        VCP_disableUnneededParams();
    }

    /// <summary>
    /// WinForms requires the UI thread to be single-threaded apartment, hence STAThread.
    /// </summary>
    [STAThread]
    internal static int main(string[] args)
    {
        string path;
        string localPath;
        int result;

        try {
            path = Assembly.GetExecutingAssembly().CodeBase;
            path = Path.GetDirectoryName(path);
            if (path.StartsWith("file:\\")) {
                localPath = path.Substring(6);
                Directory.SetCurrentDirectory(localPath);
            }
        } catch (Exception) {
        }
        // Visual styles and text rendering must be configured before the first form is created.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new VCP.Form1());
        result = 0;
        return result;
    }

    /// <summary>
    /// Computes a 16-bit CRC over ucLen bytes, starting from 0 with no final XOR. It shifts right,
    /// which processes each byte least significant bit first. For example, the single byte 0x01
    /// yields 0x1189, and empty input yields 0.
    /// </summary>
    internal unsafe static ushort crc_16(byte* pucData, ushort ucLen)
    {
        ushort usCrc16;
        uint i;
        byte j;
        ushort result;
        ushort CRCCCITT;
        byte lowBit;

        // 33800 is 0x8408. It is XORed in whenever a 1 bit is shifted out.
        CRCCCITT = 33800;
        usCrc16 = 0;
        for (i = 0U; i < ucLen; i++) {
            // The byte is folded into the low 8 bits, then eight shift steps consume it.
            usCrc16 = (ushort)(usCrc16 ^ pucData[i]);
            for (j = 0; j < 8; j++) {
                lowBit = (byte)(usCrc16 & 1);
                usCrc16 = (ushort)(usCrc16 >> 1);
                if (lowBit != 0) {
                    usCrc16 = (ushort)(usCrc16 ^ CRCCCITT);
                }
            }
        }
        result = usCrc16;
        return result;
    }

    /// <summary>
    /// Same algorithm as crc_16 but over a managed array, so it gives the same result for the same
    /// bytes. ucLen must not exceed the array length.
    /// </summary>
    internal static ushort crc16(byte[] pucData, ushort ucLen)
    {
        ushort usCrc16;
        uint i;
        byte j;
        ushort result;
        ushort CRCCCITT;
        byte lowBit;

        CRCCCITT = 33800;
        usCrc16 = 0;
        for (i = 0U; i < ucLen; i++) {
            usCrc16 = (ushort)(usCrc16 ^ pucData[i]);
            for (j = 0; j < 8; j++) {
                lowBit = (byte)(usCrc16 & 1);
                usCrc16 = (ushort)(usCrc16 >> 1);
                if (lowBit != 0) {
                    usCrc16 = (ushort)(usCrc16 ^ CRCCCITT);
                }
            }
        }
        result = usCrc16;
        return result;
    }

    /// <summary>
    /// (n - n % d) / d equals C#'s truncating n / d. For example, 17 and 5 give 3. The result is
    /// cast to byte, so quotients above 255 wrap: 600 / 2 = 300 becomes 44.
    /// </summary>
    internal static byte div_no_modulus(int no_to_divide, int division_factor)
    {
        byte result;

        result = (byte)((no_to_divide - no_to_divide % division_factor) / division_factor);
        return result;
    }

    /// <summary>
    /// Looks up the display name of an IO id. It returns 1 with the name placed in itemas, or 0
    /// when the id has no name.
    /// </summary>
    internal static byte name_IO_from_ID(ref object itemas, int ID, ResourceManager rm)
    {
        string theName;
        byte result;

        // itemas is set before the lookup, so on failure the caller still gets this fixed string
        // rather than its previous value.
        itemas = "tustuma";
        theName = VCP.IO_id.GetName(ID);
        if (theName == null) {
            result = 0;
        } else {
            itemas = theName;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// The size comes from the object's string form and is cast to byte.
    /// </summary>
    internal static byte SIZE_IO_from_name(object itemas, ResourceManager rm)
    {
        byte result;

        result = (byte)VCP.IO_id.GetSize(itemas.ToString());
        return result;
    }

    /// <summary>
    /// Any exception from the lookup is turned into 0, so callers see 0 for a name they cannot
    /// resolve.
    /// </summary>
    internal static int ID_IO_from_name(object itemas, ResourceManager rm)
    {
        int result;

        try {
            result = VCP.IO_id.GetId(itemas.ToString());
        }
        catch (Exception) {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Tyre-sensor ids occupy 256..291, which is 36 ids.
    /// </summary>
    internal static bool isTPMS(int id)
    {
        bool result;

        result = id >= 256 && id <= 291;
        return result;
    }

    /// <summary>
    /// Recognises a tyre-sensor name by its localised prefix.
    /// </summary>
    internal static bool isTPMS(string s, ResourceManager rm)
    {
        bool result;

        result = s.StartsWith(rm.GetString("TPMSTire"));
        return result;
    }

    /// <summary>
    /// Strips the localised prefix, parses the number and maps it back to an id. For example,
    /// prefix + " 3" becomes 3 + 255 = 258. int.Parse throws if the remainder is not a number.
    /// </summary>
    internal static int getTPMSId(string s, ResourceManager rm)
    {
        string num;
        int result;

        num = s.Substring(rm.GetString("TPMSTire").Length);
        result = int.Parse(num.Trim()) + 256 - 1;
        return result;
    }

    /// <summary>
    /// Inverse of getTPMSId: id 258 becomes the prefix followed by " 3".
    /// </summary>
    internal static string getTPMSName(int id, ResourceManager rm)
    {
        string result;

        result = rm.GetString("TPMSTire") + " " + (id - 256 + 1);
        return result;
    }
}
