using System.Runtime.InteropServices;

namespace Spectrophotometer.Structs
{
    /// <summary>
    /// 自定义图片校准
    /// </summary>
    public struct StructImageConfig
    {
        /// <summary>
        /// State comes before the colour arrays; there are only byte fields, so no padding arises.
        /// </summary>
        public byte State;

        /// <summary>
        /// 上一帧颜色
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ImageColor;

        /// <summary>
        /// 文字颜色
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] TextColor;

        /// <summary>
        /// LOGO_X
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Xlogo;

        /// <summary>
        /// LOGO_Y
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Ylogo;

        /// <summary>
        /// Text坐标 横坐标
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Xtxt;

        /// <summary>
        /// Text坐标 纵坐标
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Ytxt;

        /// <summary>
        /// LogoState is the last byte; it comes after the four 3-byte coordinate arrays.
        /// </summary>
        public byte LogoState;
    }
}
