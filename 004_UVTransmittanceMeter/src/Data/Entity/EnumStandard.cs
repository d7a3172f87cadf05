/*
 * Lists the test standards a sample can be evaluated against, each labelled by a Description
 * attribute.
 */
using System.ComponentModel;

namespace UV_TransmittanceMeter.Data.Entity
{
    public enum EnumStandard
    {
        /// <summary>
        /// Numbers start at 1 and run to 8 in order; saved data holds these numbers, so inserting
        /// or reordering members changes what stored values mean.
        /// </summary>
        [Description("GBT 18830-2009")]
        GBT_18830_2009 = 1,
        [Description("JIS L 1925-2019")]
        JIS_L_1925_2019,
        [Description("DIN EN 13758-1-2007")]
        DIN_EN_13758_1_2007,
        [Description("BS EN 13758-1-2002")]
        BS_EN_13758_1_2002,
        [Description("AS NZS 4399-2017")]
        AS_NZS_4399_2017,
        [Description("AS 4399-2020")]
        AS_4399_2020,
        [Description("ATTCC TM 183-2020")]
        ATTCC_TM_183_2020,
        [Description("ASTM D6603-2012")]
        ASTM_D6603_2012,
    }
}
