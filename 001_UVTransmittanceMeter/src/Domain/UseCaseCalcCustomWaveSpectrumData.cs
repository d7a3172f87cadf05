/*
 * Resamples raw spectrometer readings onto an evenly spaced wavelength grid and divides sample by
 * reference to give a transmittance ratio per grid point. For each grid point, both methods take a
 * triangular weighted mean of the readings that lie within half a band width either side of the
 * point, once for the sample series and once for the reference series, each with its own band
 * width. The scan index of each series carries over from one grid point to the next and steps back
 * after each point so neighbouring windows can share readings, which relies on the wavelength
 * arrays being ascending. Invoke subtracts dark readings and returns a double array;
 * Data2048ToData201 shifts the sample wavelengths by an offset, does no dark subtraction and fills
 * a float array passed out.
 */
using System;

namespace UV_TransmittanceMeter.Domain
{
    /// <summary>
    /// 计算自定义波段透过率数据
    /// </summary>
    public class UseCaseCalcCustomWaveSpectrumData
    {
        /// <summary>
        /// 自定义透过率光谱数据方法
        /// </summary>
        /// <param name="waveStart">开始波长</param>
        /// <param name="waveCount">波段点数</param>
        /// <param name="waveInterval">波长间隔</param>
        /// <param name="halfWaveWidthMain">有样品时的光谱半带宽</param>
        /// <param name="halfWaveWidthRef">没有样品时的光谱半带宽</param>
        /// <param name="dataMainWavelength">有样品时的波长数据</param>
        /// <param name="dataRefWavelength">没有样品时的波长数据</param>
        /// <param name="dataMain">有样品时的原始光谱数据</param>
        /// <param name="dataRef"> 没有样品时的原始光谱数据</param>
        /// <param name="darkDataMain">有样品时的暗噪声数据</param>
        /// <param name="darkDataRef">没有样品时的暗噪声数据</param>
        /// <returns>有样品时的透过率数据</returns>
        public static double[] Invoke(float waveStart, int waveCount, float waveInterval, int halfWaveWidthMain, int halfWaveWidthRef, double[] dataMainWavelength, double[] dataRefWavelength,
            double[] dataMain, double[] dataRef, double[] darkDataMain, double[] darkDataRef)
        {
            // There is one slot per grid point; a point whose window holds no usable reading is
            // left at 0.
            double[] dataSpectrum = new double[waveCount];
            // These indexes persist across grid points, so each window's scan resumes near where
            // the previous one stopped instead of restarting at 0.
            int index = 0;
            int indexRef = 0;

            for (int i = 0; i < waveCount; i++)
            {
                float fWeightMain = 0;
                float fWeightRef = 0;
                float fSumMain = 0;
                float fSumRef = 0;

                while (index < dataMain.Length)
                {
                    // The window is half-open, [centre - w/2, centre + w/2). For example,
                    // waveStart 290, waveInterval 5, halfWaveWidthMain 2 and i = 2 give centre 300
                    // and the window [299, 301).
                    if (waveStart - halfWaveWidthMain / 2.0 + i * waveInterval <= dataMainWavelength[index] &&
                        dataMainWavelength[index] < waveStart + halfWaveWidthMain / 2.0 + i * waveInterval)
                    {
                        double dDeltaWave = Math.Abs(waveStart + i * waveInterval - dataMainWavelength[index]);
                        // The weight is 1 at the centre and falls linearly to 0 at the edges. With
                        // width 2, a reading at 300.5 has delta 0.5 and weight (1 - 0.5) / 1 =
                        // 0.5, while a reading on the lower edge adds 0.
                        double dWeight = (halfWaveWidthMain / 2.0 - dDeltaWave) / (halfWaveWidthMain / 2.0);
                        fWeightMain += (float)dWeight;
                        fSumMain += (float)(dWeight * dataMain[index]);
                        // The dark reading gets the same weight, so fSumMain becomes the weighted
                        // sum of (raw - dark).
                        fSumMain -= (float)(dWeight * darkDataMain[index]);
                    }

                    // The first reading at or past the upper edge ends this point. The index is
                    // then rewound by width*10 - 8 readings so that the next, overlapping window
                    // sees earlier data. Width 2 rewinds 12 readings, and the result is clamped at
                    // 0.
                    if (dataMainWavelength[index] >= waveStart + halfWaveWidthMain / 2.0 + i * waveInterval)
                    {
                        index -= (halfWaveWidthMain) * 10 - 8;
                        if (index < 0)
                        {
                            index = 0;
                        }
                        break;
                    }
                    index++;
                }

                // This mirrors the sample scan with the reference wavelengths, readings, dark data
                // and halfWaveWidthRef, using its own index.
                while (indexRef < dataMain.Length)
                {
                    if (waveStart - halfWaveWidthRef / 2.0 + i * waveInterval <= dataRefWavelength[indexRef] &&
                        dataRefWavelength[indexRef] < waveStart + halfWaveWidthRef / 2.0 + i * waveInterval)
                    {
                        double dDeltaWave = Math.Abs(waveStart + i * waveInterval - dataRefWavelength[indexRef]);
                        double dWeight = (halfWaveWidthRef / 2.0 - dDeltaWave) / (halfWaveWidthRef / 2.0);
                        fWeightRef += (float)dWeight;
                        fSumRef += (float)(dWeight * dataRef[indexRef]);
                        fSumRef -= (float)(dWeight * darkDataRef[indexRef]);
                    }

                    if (dataRefWavelength[indexRef] >= waveStart + halfWaveWidthRef / 2.0 + i * waveInterval)
                    {
                        indexRef -= (halfWaveWidthRef) * 10 - 8;
                        if (indexRef < 0)
                        {
                            indexRef = 0;
                        }
                        break;
                    }
                    indexRef++;
                }

                // If either window has zero total weight, dividing would be undefined, so the
                // point is set to 0.
                if (0f == fWeightMain || 0f == fWeightRef)
                {
                    dataSpectrum[i] = 0;
                }
                else
                {
                    fSumMain /= fWeightMain;
                    fSumRef /= fWeightRef;
                    // The ratio is the weighted sample mean over the weighted reference mean. For
                    // example, 400 / 1000 gives 0.4, a fraction rather than a percentage, and
                    // nothing caps it at 1.
                    dataSpectrum[i] = (fSumMain / fSumRef);
                    // A negative ratio, for example when the sample falls below its dark level, is
                    // clamped to 0.
                    if (dataSpectrum[i] < 0)
                    {
                        dataSpectrum[i] = 0;
                    }
                }
            }

            return dataSpectrum;
        }

        /// <summary>
        /// 计算2048光谱数据到200个透过率数据
        /// </summary>
        /// <param name="startWave">开始波长</param>
        /// <param name="waveNum">总波段点数</param>
        /// <param name="waveInterval">波长间隔</param>
        /// <param name="bokuan">有样品时的光谱半带宽</param>
        /// <param name="bokuanRef">没有样品时的光谱半带宽</param>
        /// <param name="waveLength">有样品时的波长数据</param>
        /// <param name="waveLengthRef">没有样品时的波长数据</param>
        /// <param name="data2048">有样品时的原始光谱数据</param>
        /// <param name="data2048_Ref">没有样品时的原始光谱数据</param>
        /// <param name="offset">波长偏移量</param>
        /// <param name="dataSpectrum">输出的透过率光谱数据</param>
        public static void Data2048ToData201(int startWave, int waveNum, int waveInterval, float bokuan, float bokuanRef,
            double[] waveLength, double[] waveLengthRef, double[] data2048, double[] data2048_Ref, decimal offset, out float[] dataSpectrum)
        {
            dataSpectrum = new float[waveNum];
            double fWeight, fSum, fWeightRef, fSumRef, temp1, temp2, value;
            int i = 0;
            int j = 0;
            double waveLow, waveHigh, waveStand, waveValue;
            // These are half band widths. The window for each grid point spans the centre ± this
            // value.
            double _bokuan = bokuan / 2.0;
            double _bokuanRef = bokuanRef / 2.0;
            for (int waveCunt = 0; waveCunt < waveNum; waveCunt++)
            {
                fWeight = 0;
                fWeightRef = 0;
                fSum = 0;
                fSumRef = 0;
                // Grid point centre: for example, startWave 280, waveInterval 2 and waveCunt 10
                // give 300.
                waveStand = startWave + waveCunt * waveInterval;
                waveLow = waveStand - _bokuan;
                waveHigh = waveStand + _bokuan;
                // The scan is bounded by a fixed 2048, so waveLength and data2048 must hold at
                // least 2048 entries.
                while (i < 2048)
                {
                    // Only the sample wavelengths are shifted by the decimal offset; the reference
                    // wavelengths are used unchanged.
                    waveValue = waveLength[i] + (double)offset;
                    if (waveValue >= waveLow && waveValue < waveHigh)
                    {
                        temp1 = Math.Abs(waveStand - waveValue);
                        // Same triangular weight: a reading half a half-width from the centre gets
                        // 0.5.
                        temp2 = 1 - (temp1 / _bokuan);
                        fWeight += temp2;
                        fSum += temp2 * data2048[i];
                    }
                    if (waveValue >= waveHigh)
                    {
                        // The rewind count is truncated to an int: bokuan 2.5 gives (int)17.0 = 17
                        // readings back, clamped at 0.
                        i -= (int)(bokuan * 10 - 8);
                        if (i < 0)
                        {
                            i = 0;
                        }
                        break;
                    }
                    i++;
                }
                waveLow = waveStand - _bokuanRef;
                waveHigh = waveStand + _bokuanRef;
                // The reference window uses bokuanRef, but its rewind below is derived from
                // bokuan, the same count as the sample scan.
                while (j < 2048)
                {
                    waveValue = waveLengthRef[j];
                    if (waveValue >= waveLow && waveValue < waveHigh)
                    {
                        temp1 = Math.Abs(waveStand - waveValue);
                        temp2 = 1 - (temp1 / _bokuanRef);
                        fWeightRef += temp2;
                        fSumRef += temp2 * data2048_Ref[j];
                    }
                    if (waveValue >= waveHigh)
                    {
                        j -= (int)(bokuan * 10 - 8);
                        if (j < 0)
                        {
                            j = 0;
                        }
                        break;
                    }
                    j++;
                }
                // Zero weight on either side leaves the point at 0 rather than dividing by zero.
                if (0d == fWeight || 0d == fWeightRef)
                {
                    dataSpectrum[waveCunt] = 0;
                }
                else
                {
                    fSum /= fWeight;
                    fSumRef /= fWeightRef;
                    value = fSum / fSumRef;
                    dataSpectrum[waveCunt] = (float)value;
                }
                // This clamp runs after both branches, so no stored value is negative.
                if (dataSpectrum[waveCunt] < 0)
                {
                    dataSpectrum[waveCunt] = 0;
                }
            }
        }
    }
}
