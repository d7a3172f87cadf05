/*
 * Names the measurement standards that can be chosen, each with a fixed number and a display text
 * held in its Description attribute.
 */
using System.ComponentModel;
#nullable disable

namespace UV_TransmittanceMeter.Data.Entity
{
    public enum EnumStandard
    {
        [Description("GBT 18830-2009")]
        GBT_18830_2009 = 1,
        [Description("JIS L 1925-2019")]
        JIS_L_1925_2019 = 2,
        [Description("BS EN 13758-1-2001")]
        BS_EN_13758_1_2001 = 3,
        [Description("BS EN 13758-1-2002")]
        BS_EN_13758_1_2002 = 4,
        [Description("AS/NZS 4399-2017")]
        AS_NZS_4399_2017 = 5,
        [Description("AS 4399-2020")]
        AS_4399_2020 = 6,
        [Description("AATCC TM 183-2020")]
        AATCC_TM_183_2020 = 7,
        [Description("ASTM D6603-2012")]
        ASTM_D6603_2012 = 8,
        /// <summary>
        /// CUSTOM sits between the dated entries, so ordering by number does not keep the BS EN
        /// 13758-1 editions together: values 10 and 11 come after it.
        /// </summary>
        [Description("自定义标准")]
        CUSTOM = 9,
        [Description("BS EN 13758-1-2006")]
        BS_EN_13758_1_2006 = 10,
        [Description("BS EN 13758-1-2007")]
        BS_EN_13758_1_2007 = 11,
    }
}
