/*
 * A row for the list of single measurements, with results as display strings and the raw spectrum
 * and wavelengths carried alongside.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
#nullable disable

namespace UV_TransmittanceMeter.Data.Entity
{
    /// <summary>
    /// 单次的测量数据列表项
    /// </summary>
    public class SingleMeasureResultItem
    {
        /// <summary>
        /// Each new row gets its own GUID unless a caller sets ID.
        /// </summary>
        public string ID { get; set; } = Guid.NewGuid().ToString();
        public string SampleName { get; set; }
        public string TestName { get; set; }
        public string CreateTime { get; set; }
        public int Number { get; set; }
        public string UPF { get; set; } 
        public string AvgTransSpectrum { get; set; } 
        public string UVA { get; set; } 
        public string UVB { get; set; } 
        public string UVAUVBRatio { get; set; } 
        public string UVACut { get; set; } 
        public string UVBCut { get; set; } 
        public string UVCut { get; set; } 
        public string CriticalWavelength { get; set; } 

        /// <summary>
        /// Browsable(false) keeps these lists out of grids and property views that honour the
        /// attribute, while code can still read them.
        /// </summary>
        [Browsable(false)]
        public List<float> Spectrums { get; set; }

        [Browsable(false)]
        public List<float> Wavelengths { get; set; }
    }
}
