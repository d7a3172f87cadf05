/*
 * Standardization measurement buffers. Six int arrays hold the secondary and master readings for
 * SCI, SCE and Base, each sized by the sample count given to the constructor, and two float arrays
 * are always 256 long.
 */
namespace Spectrophotometer.Entitys
{
    public class StandardizeMeasureResult
    {
        /// <summary>
        /// For example, new StandardizeMeasureResult(10) creates six 10-element int arrays, while
        /// SCI_FData and SCE_FData stay at 256. A negative length throws an OverflowException when
        /// the first array is created.
        /// </summary>
        public StandardizeMeasureResult(int length)
        {
            this.Length = length;
            this.Data_Secondary_SCI = new int[this.Length];
            this.Data_Master_SCI = new int[this.Length];
            this.Data_Secondary_SCE = new int[this.Length];
            this.Data_Master_SCE = new int[this.Length];
            this.Data_Secondary_Base = new int[this.Length];
            this.Data_Master_Base = new int[this.Length];
            this.SCI_FData = new float[256];
            this.SCE_FData = new float[256];
        }
        /// <summary>
        /// 采样次数
        /// </summary>
        public int Length { get; private set; }
        public int[] Data_Secondary_SCI;
        public int[] Data_Master_SCI;
        public int[] Data_Secondary_SCE;
        public int[] Data_Master_SCE;
        public int[] Data_Secondary_Base;
        public int[] Data_Master_Base;
        public float[] SCI_FData;
        public float[] SCE_FData;
    }
}
