namespace Spectrophotometer.Enums
{
    /// <summary>
    /// 枚举-通讯类型
    /// </summary>
    public enum EnumConnectType
    {
        /// <summary>
        /// Declared order gives USB 0 and Bluetooth 1.
        /// </summary>
        USB,
        Blutooth
    }
}
