namespace Utility
{
    /// <summary>
    /// 签名者的证书信息, 各项取自 SignClass.GetCurCertInfo() 的同名键
    /// </summary>
    public class SignInfo
    {
        /// <summary>证书主题中的CN项</summary>
        public string CommonName { get; set; }
        /// <summary>证书主题</summary>
        public string Subject { get; set; }
        /// <summary>证书颁发者信息</summary>
        public string Issuer { get; set; }
        /// <summary>证书序列号</summary>
        public string SerialNumber { get; set; }
        /// <summary>证书有效期起始日期</summary>
        public string ValidFrom { get; set; }
        /// <summary>证书有效期终止日期</summary>
        public string ValidTo { get; set; }
    }
}
