/*
 * Extension that turns an integer device code into EnumDeviceType by a direct cast, returning
 * EnumDeviceType.Unknown if that conversion throws.
 */
using System;
using UV_TransmittanceMeter.Data.Entity;

namespace UV_TransmittanceMeter.Tool
{
    public static class EnumDeviceTypeEx
    {
        public static EnumDeviceType ToEnumDeviceType(this int deviceCode)
        {
            try
            {
                return (EnumDeviceType)deviceCode;
            }
            catch (Exception)
            {
                return EnumDeviceType.Unknown;
            }
        }
    }
}
