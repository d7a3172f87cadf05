namespace WebAPI.Tables
{
    /// <summary>
    /// OSS验签数据类
    /// </summary>
    public class OssSignatureData
    {
        /// <summary>
        /// base64 编码
        /// </summary>
        public string Policy { get; set; }
        /// <summary>
        /// 签名类型 OSSAccessKeyId
        /// </summary>
        public string accessId { get; set; }
        /// <summary>
        /// base64 编码
        /// </summary>
        public string Signature { get; set; }
        /// <summary>
        /// 上传 OSS 文件回调
        /// </summary>
        public string callback { get; set; }
        /// <summary>
        /// 访问域名
        /// </summary>
        public string Host { get; set; }
        /// <summary>
        /// 存储空间内路径
        /// </summary>
        public string Dir { get; set; }
    }
}
