/*
 * Describes a verification plan: a standard, a name, a remark and four verification configs, each
 * left null until assigned.
 */
using System;
#nullable disable

namespace UV_TransmittanceMeter.Data.Entity
{
    public class VerificationScheme
    {
        /// <summary>
        /// Each new scheme gets its own GUID and defaults to GBT 18830-2009.
        /// </summary>
        public string ID { get; set; } = Guid.NewGuid().ToString();

        public EnumStandard Standard { get; set; } = EnumStandard.GBT_18830_2009;

        public string Name { get; set; }

        public string Remark { get; set; }

        public WavelengthVerificationConfig WavelengthVerificationConfig { get; set; }

        public TransmittanceVerificationConfig TransmittanceVerificationConfig { get; set; }

        public UPFVerificationConfig UPFVerificationConfig { get; set; }

        public BaselineVerificationConfig BaselineVerificationConfig { get; set; }
    }
}
