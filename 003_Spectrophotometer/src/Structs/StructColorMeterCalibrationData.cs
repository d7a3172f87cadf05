using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    /// <summary>
    /// 标准校准校验数据（拉丝）
    /// </summary>
    public struct StructColorMeterCalibrationData
    {
        /// <summary>
        /// State and CalNum are single bytes placed ahead of the 64 entries, so reordering or
        /// widening them shifts every entry in the device image.
        /// </summary>
        public byte State;
        public byte CalNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.Struct)]
        public StructStandardizeCalibrationDataValue[] CalData;
    }

    /// <summary>
    /// Each entry is eight floats; the summary's index list describes roles by entry position, not
    /// by position inside Value.
    /// </summary>
    public struct StructStandardizeCalibrationDataValue
    {
        /// <summary>
        /// SCE+SCI 0-2 状态 3掺白 4-5未知 6-8校光 9-12黑白校准 14-15黑白校准 16-17黑白校准 18-19更换标准色板 20：SCI校准 23：SCE校准 24-25掺白 26-28黑白校准 29-32 光孔光度 33-36 滤光片 37-40 快速校准验证
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.Struct)]
        public float[] Value;
    }
}
