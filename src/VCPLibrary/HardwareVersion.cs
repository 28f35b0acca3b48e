namespace VCPLibrary
{
    public enum HW
    {
        VCPU_0,
        VCPU_1,
        VCPU_2,
        VCPXU,
        VCPN_0,
        VCPN_2
    }

    /// <summary>
    /// The hardware model of the unit being configured. The tachograph models are the two that
    /// take a card reader: VCPU_1 for heavy and VCPXU for light vehicles; the Pro models are the
    /// other second-generation units, VCPU_2 and VCPN_2; every model but the first-generation
    /// VCPU_0 and VCPN_0 has a normal sleep mode.
    /// </summary>
    public class HardwareVersion
    {
        public static HardwareVersion Current = new HardwareVersion(HW.VCPU_0);

        public readonly HW Model;

        public HardwareVersion(HW model)
        {
            Model = model;
        }

        public bool IsPro()
        {
            return Model == HW.VCPU_2 || Model == HW.VCPN_2;
        }

        public bool IsTcoHCV()
        {
            return Model == HW.VCPU_1;
        }

        public bool IsTcoLCV()
        {
            return Model == HW.VCPXU;
        }

        public bool HasNormalSleep()
        {
            return Model != HW.VCPU_0 && Model != HW.VCPN_0;
        }
    }
}
