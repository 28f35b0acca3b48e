/// <summary>
/// One profile as the unit stores it: 50 ints from 0, 80 I/O slots of 20 bytes from 204 and the
/// fields up to 2014, read and written by offset in Module1.
/// </summary>
unsafe struct profile
{
    public fixed byte bytes[2016];
}

/// <summary>
/// The base configuration, read and written by offset in Module1; its last field is at 22504.
/// </summary>
unsafe struct _base_config
{
    public fixed byte bytes[22508];
}

struct volt_info_str
{
    public int ain1Volt;
    public int ain2Volt;
    public int vbatVolt;
    public int vinVolt;
    public int vinStabVolt;
    public int vin1wVolt;
    public int vin4v3Volt;
    public int vchargeVolt;
    public int vinAudioVolt;
    public int vin5vVolt;
    public int vinGpsVolt;
    public int vin4v5Volt;
    public int vchrgVolt;
}
