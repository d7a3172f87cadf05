/*
 * Evaluates a fifth-degree polynomial in the index, using six coefficients, to turn an index into
 * a wavelength.
 */
using System;

namespace UV_TransmittanceMeter.Domain
{
    /// <summary>
    /// 波长拟合计算
    /// </summary>
    public class UseCaseWavelengthCalc
    {
        public static double Invoke(double[] coefficient, double i)
        {
            // Shifts to one-based, so index 0 gives c0+c1+c2+c3+c4+c5.
            i++;
            return coefficient[0] + coefficient[1] * Math.Pow(i, 1) + coefficient[2] * Math.Pow(i, 2) + coefficient[3] * Math.Pow(i, 3) + coefficient[4] * Math.Pow(i, 4) + coefficient[5] * Math.Pow(i, 5);
        }
    }
}
