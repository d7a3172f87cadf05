/*
 * Lists the known device models, each tied to a fixed numeric code, with Unknown as zero.
 */
#nullable disable

namespace UV_TransmittanceMeter.Data.Entity
{
    public enum EnumDeviceType
    {
        Unknown =0,
        UPF600 = 14231,
        UPF620 = 2826,
        UPF620B = 7105,
        UPF660 = 31971, 
        UPF660B = 12754,    
    }
}
