/*
 * Flat blittable record of gloss calibration terms: two flag bytes, then 30 floats in three groups
 * of ten, one group per suffix (20, 60, 85). Each group lists uppercase A–E, then lowercase a–e.
 */
namespace Spectrophotometer.Structs
{
    /// <summary>
    /// 镜泽度校准
    /// </summary>
    public struct StructGlossCoefficient
    {
        /// <summary>
        /// 标志1
        /// </summary>
        public byte flag1;

        /// <summary>
        /// 标志2
        /// </summary>
        public byte flag2;

        public float A_20;
        public float B_20;
        public float C_20;
        public float D_20;
        public float E_20;
        /// <summary>
        /// C# names are case-sensitive, so a_20 and A_20 are separate fields with separate offsets.
        /// </summary>
        public float a_20;
        public float b_20;
        public float c_20;
        public float d_20;
        public float e_20;
        /// <summary>
        /// The 60 group starts 40 bytes after A_20, which is ten 4-byte floats.
        /// </summary>
        public float A_60;
        public float B_60;
        public float C_60;
        public float D_60;
        public float E_60;
        public float a_60;
        public float b_60;
        public float c_60;
        public float d_60;
        public float e_60;
        /// <summary>
        /// The 85 group starts 80 bytes after A_20.
        /// </summary>
        public float A_85;
        public float B_85;
        public float C_85;
        public float D_85;
        public float E_85;
        public float a_85;
        public float b_85;
        public float c_85;
        public float d_85;
        public float e_85;
    }

}
