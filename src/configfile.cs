using System;
using System.Collections.Generic;
using VCPLibrary;

/// <summary>
/// Holds parameters as id to raw bytes and converts them to and from the packet format: a 5-byte
/// header followed by entries of 2-byte id, 1-byte length and data.
/// </summary>
class ConfigFile
{
    private Dictionary<int, byte[]> elements = new Dictionary<int, byte[]>();

    // Define list of idgroups so that messages will
    // be split along the "correct" points.
    private static readonly List<IdGroup> idGroups;
    /// <summary>
    /// Builds the id groups once per process; the list is filled but not read by the methods shown
    /// here.
    /// </summary>
    static ConfigFile()
    {
        // First idGroup is the hardcoded ones.
        IdGroup.IdGroupEd idGed = new IdGroup.IdGroupEd();
        idGed.AddRange(900, 999);
        idGed.AddRange(20000, 20499);
        idGroups = new List<IdGroup>();
        idGroups.Add(new IdGroup(idGed));
        // Those numbers are kind of magical, but basically they denote the
        // structure parameters..

        for (int profile = 1000; profile < 5000; profile += 1000)
        {
            // Profiles step by 1000 from 1000 to 4000, and each gets 40 slots, so profile 2000
            // slot 3 yields group 2363, 2203, 2243, 2283, 2323.
            for (int profilnr = 0; profilnr <= 39; profilnr++)
            {
                int basenr = profile + profilnr;
                IdGroup.IdGroupEd idG1 = new IdGroup.IdGroupEd();
                idG1.Add(basenr + 360);		// TOP names
                idG1.Add(basenr + 200);		// Select-list names
                idG1.Add(basenr + 240);		// Ana/dig input names
                idG1.Add(basenr + 280);		// Ana/dig output names
                idG1.Add(basenr + 320);		// Settings names
                idGroups.Add(new IdGroup(idG1));
            }

            for (int profilnr = 0; profilnr <= 39; profilnr++)
            {
                int basenr = profile + profilnr;
                IdGroup.IdGroupEd idG2 = new IdGroup.IdGroupEd();
                idG2.Add(basenr + 780);		// Ana/dig values
                idG2.Add(basenr + 620);		// ratio mHVin
                idG2.Add(basenr + 660);		// ratio mHVout
                idG2.Add(basenr + 700);		// ratio mHSin
                idG2.Add(basenr + 740);		// ratio mHSout
                idGroups.Add(new IdGroup(idG2));
            }
        }

        for (int basenr = 0; basenr < 120; basenr++)
        {   // Send comment-id and value on the same line
            IdGroup.IdGroupEd idG3 = new IdGroup.IdGroupEd();
            idG3.Add(basenr + 780);		// Ana/dig values
            idG3.Add(basenr + 21000);		// Screen comments
            // Id 275 is added to every group built from here on, so it belongs to several groups
            // at once.
            idG3.Add(275);			// ID for this group
            idGroups.Add(new IdGroup(idG3));
        }

        for (int basenr = 0; basenr < 70; basenr++)
        {   // Send unit-id and value on the same line
            IdGroup.IdGroupEd idG4 = new IdGroup.IdGroupEd();
            idG4.Add(basenr + 330);		// Ana outs. for these units
            idG4.Add(basenr + 21120);		// display units
            idG4.Add(275);			// ID for this group
            idGroups.Add(new IdGroup(idG4));
        }

        for (int basenr = 0; basenr < 60; basenr++)
        {   // Send states and decscriptions on the same line
            IdGroup.IdGroupEd idG5 = new IdGroup.IdGroupEd();
            idG5.Add(basenr + 440);		// Dig. outputs name descriptions
            idG5.Add(basenr + 21190);		// Digout states
            idG5.Add(275);			// ID for this group
            idGroups.Add(new IdGroup(idG5));
        }

        for (int basenr = 0; basenr < 250; basenr++)
        {   // Send emerg. descriptions and emerg. value
            IdGroup.IdGroupEd idG6 = new IdGroup.IdGroupEd();
            idG6.Add(basenr + 20500);		// Emerg. descriptions
            idG6.Add(basenr + 21250);		// Emerg. values
            idG6.Add(275);			// ID for this group
            idGroups.Add(new IdGroup(idG6));
        }

        for (int basenr = 0; basenr < 250; basenr++)
        {   // Send saves and descriptions on the same line
            IdGroup.IdGroupEd idG7 = new IdGroup.IdGroupEd();
            idG7.Add(basenr + 20750);		// Save descriptions
            idG7.Add(basenr + 21000);		// Extsaves
            idG7.Add(275);			// ID for this group
            idGroups.Add(new IdGroup(idG7));
        }
    }

    // Constructors.

    public ConfigFile(List<byte> bs)
    {
        byte[] data = null;
        // Decompose the string
        int packetLength, elementCount, packetNr, id, nrLeft;

        packetNr = 1;
        nrLeft = bs.Count;
        try
        {
            // Five bytes are the smallest packet header; fewer trailing bytes are ignored and the
            // parameters read so far are kept.
            while (nrLeft >= 5)
            {
                // Header layout is little-endian length (which counts the header itself), one
                // packet number byte, then a little-endian entry count.
                packetLength = bs[1] << 8 | bs[0];
                elementCount = bs[4] << 8 | bs[3];

                // Packet numbers must run 1, 2, 3 without gaps; a mismatch discards every
                // parameter read so far, not only the current packet.
                if (bs[2] != packetNr++)
                {   // This means we are finished
                    elements.Clear();
                    return;
                }


                // A length under 5 or past the end of the buffer throws here and is caught below,
                // leaving the file empty.
                List<byte> b = bs.GetRange(5, packetLength - 5);
                // The caller's list is consumed, so it is shorter after construction.
                bs.RemoveRange(0, packetLength);
                nrLeft -= packetLength;

                while (elementCount > 0)
                {
                    // Each entry is a little-endian 16-bit id, a length byte and that many data
                    // bytes, so one value holds at most 255 bytes.
                    id = b[1] << 8 | b[0];
                    byte len = b[2];

                    data = new byte[len];
                    b.CopyTo(3, data, 0, len);
                    b.RemoveRange(0, len + 3);
                    // A duplicate id overwrites the earlier value.
                    SetElement(id, data);

                    elementCount--;
                }

            }
        }
        catch (Exception)
        {
            // Any malformed or truncated input leaves an empty configuration rather than a partial
            // one.
            elements.Clear();
        }
    }

    public ConfigFile()
    {
    }

    // Public methods.

    public byte[] GetContent()
    {
        List<byte[]> dataList = GetPackets();

        List<byte> b = new List<byte>();
        foreach (byte[] data in dataList)
        {
            b.AddRange(data);
        }

        byte[] bb = new byte[b.Count];
        b.CopyTo(bb);

        return bb;
    }

    // Split a configfile into packets so that
    // each packet is at most 512 bytes long.
    public List<byte[]> GetPackets()
    {
        // Get all keys.
        // Ids are sorted so the same parameters always give the same byte sequence, which keeps
        // checksums over the output repeatable.
        List<int> ids = new List<int>(elements.Keys);
        List<byte[]> res = new List<byte[]>();
        List<byte> list = new List<byte>(), data = new List<byte>();
        byte[] indata = null;

        int len = 0, elementsInPacket = 0, pakkeid = 1;

        // Since we are talking crc-functions
        // and want to get the same results
        // both times, we need to sort...
        ids.Sort();

        foreach (int k in ids)
        {
            // We sort-of hack when we should
            // "split" the configfile.
            indata = elements[k];


            // Closes the current packet when the next entry would push it past 512 bytes, e.g. 500
            // bytes of entries plus a 5-byte value gives 513 and starts a new packet; 8 is the
            // 5-byte header plus the entry's 3-byte prefix.
            if ((len + indata.Length + 8) > 512)
            {	// 5 for packet header, and 3 for element
                // The written length includes the 5 header bytes, matching what the constructor
                // expects.
                int pL = len + 5;
                list.Clear();
                list.Add((byte)(pL & 0xFF));
                list.Add((byte)((pL & 0xFF00) >> 8));

                // Packetid
                list.Add((byte)(pakkeid));

                // Elements in this packet.
                list.Add((byte)(elementsInPacket & 0xFF));
                list.Add((byte)((elementsInPacket & 0xFF00) >> 8));

                list.AddRange(data);

                byte[] bf = new byte[pL];
                list.CopyTo(bf);
                res.Add(bf);

                pakkeid++;
                len = 0;
                elementsInPacket = 0;
                data.Clear();
            }

            len += (indata.Length + 3);	// 2 for id, 1 for length-of-string.
            // Now insert param in list
            data.Add((byte)(k & 0xFF));
            data.Add((byte)((k & 0xFF00) >> 8));
            // Length is truncated to one byte, so values longer than 255 bytes would not
            // round-trip.
            data.Add((byte)indata.Length);
            data.AddRange(indata);
            elementsInPacket++;
        }
        // The last partial packet is flushed here; with no parameters no packet is produced.
        if (len > 0)
        {
            int len2 = len + 5;     // 5 bytes for header
            list.Clear();
            list.Add((byte)(len2 & 0xFF));
            list.Add((byte)((len2 & 0xFF00) >> 8));
            list.Add((byte)pakkeid);    // Packet id
            list.Add((byte)(elementsInPacket & 0xFF));
            list.Add((byte)((elementsInPacket & 0xFF00) >> 8));
            // Hence, 5 bytes "for packet header..."
            list.AddRange(data);

            byte[] bfres = new byte[len2];
            list.CopyTo(bfres);
            res.Add(bfres);
        }
        return res;
    }

    // These functions will be very similar
    // to the ones in io and iodescriptors, but
    // unfortunately we cannot use these since
    // that use a different set of id's!
    public unsafe void SetElement(int id, sbyte* content, int size)
    {
        // Copies size bytes from unmanaged memory; content must point to at least that many
        // readable bytes.
        int i = 0;
        byte[] c = new byte[size];

        while (i < size)
        {
            c[i] = (byte)content[i];
            i++;
        }

        SetElement(id, c);
    }

    public void SetElement(int id, byte[] content)
    {
        // Stores the array reference itself, so later changes by the caller show up in the stored
        // value.
        elements[id] = content;
    }

    public byte[] GetElement(int id)
    {
        // Returns null for an unknown id instead of throwing.
        try
        {
            return elements[id];
        }
        catch (KeyNotFoundException)
        {
            return null;
        }
    }

    /// <summary>
    /// The elements of this file that the reference lacks or holds with other bytes.
    /// </summary>
    public ConfigFile MakeDiff(ConfigFile reference)
    {
        ConfigFile diff = new ConfigFile();
        foreach (KeyValuePair<int, byte[]> element in elements)
        {
            byte[] refData = reference.GetElement(element.Key);
            if (refData == null || !System.Linq.Enumerable.SequenceEqual(refData, element.Value))
            {
                diff.SetElement(element.Key, element.Value);
            }
        }
        return diff;
    }

    public List<int> GetParamIds()
    {
        List<int> ids = new List<int>(elements.Keys);
        ids.Sort();
        return ids;
    }
}
