namespace Spectrophotometer.Enums
{
    /// <summary>
    /// The value is the wire byte for the camera client side.
    /// </summary>
    public enum EnumCameraTerminalType
    {
        /// <summary>
        /// 安卓端
        /// </summary>
        Android = 0x00,
        /// <summary>
        /// PC端
        /// </summary>
        PC = 0x01
    }
}
