/*
 * Header giving the record count and the wavelength layout of stored UV transmittance data.
 */
namespace Spectrophotometer.Entitys
{
    public class UVTransmittanceMeterDataDirectory
    {
        public int Count;
        public int WaveStart;
        public int WaveInterval;
        public int WaveCount;
    }
}
