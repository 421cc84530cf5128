// Stand-in for DS20SignLib, the vendor's COM signing control, which no registry serves.
// Only the members Utility.SignClass calls. Certificates come from the user's store
// (CurrentUser, My) filtered by issuer; signatures are detached PKCS#7 (SignedCms) over
// the data, signer certificate included, as one line of base64.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace DS20SignLib
{
    public interface IDS20SignCtl
    {
        Filter Filter { get; }
        Certificates Certificates { get; }
        Certificate VerifyEnvFile(string sig, int flags, string path);
    }

    public class DS20SignCtlClass : IDS20SignCtl
    {
        private readonly Filter filter = new Filter();

        public Filter Filter { get { return filter; } }

        /// <summary>The store's certificates with a private key whose issuer is the filter's.</summary>
        public Certificates Certificates
        {
            get
            {
                List<Certificate> list = new List<Certificate>();
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                try
                {
                    foreach (X509Certificate2 c in store.Certificates)
                        if (c.HasPrivateKey && (filter.Issuer == null || c.Issuer == filter.Issuer))
                            list.Add(new Certificate(c));
                }
                finally
                {
                    store.Close();
                }
                return new Certificates(list);
            }
        }

        /// <summary>The signer's certificate when sig is a valid signature of the file, else null.</summary>
        public Certificate VerifyEnvFile(string sig, int flags, string path)
        {
            try
            {
                SignedCms cms = new SignedCms(new ContentInfo(File.ReadAllBytes(path)), true);
                cms.Decode(Convert.FromBase64String(sig));
                cms.CheckSignature(true);
                return new Certificate(cms.SignerInfos[0].Certificate);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    public class Filter
    {
        public string Issuer { get; set; }

        public void Clear()
        {
            Issuer = null;
        }
    }

    public class Certificates
    {
        private readonly List<Certificate> list;

        internal Certificates(List<Certificate> list)
        {
            this.list = list;
        }

        public int Count { get { return list.Count; } }

        /// <summary>0-based; null when out of range.</summary>
        public object this[int index]
        {
            get { return index >= 0 && index < list.Count ? list[index] : null; }
        }
    }

    public class Certificate
    {
        private readonly X509Certificate2 cert;

        internal Certificate(X509Certificate2 cert)
        {
            this.cert = cert;
        }

        public string CommonName { get { return cert.GetNameInfo(X509NameType.SimpleName, false); } }
        public string Subject { get { return cert.Subject; } }
        public string Issuer { get { return cert.Issuer; } }
        public string SerialNumber { get { return cert.SerialNumber; } }
        public DateTime ValidFrom { get { return cert.NotBefore; } }
        public DateTime ValidTo { get { return cert.NotAfter; } }

        public string EnvSignFile(string path, int flags)
        {
            return SignBytes(File.ReadAllBytes(path));
        }

        public string Sign(string text)
        {
            return SignBytes(Encoding.UTF8.GetBytes(text));
        }

        private string SignBytes(byte[] data)
        {
            SignedCms cms = new SignedCms(new ContentInfo(data), true);
            cms.ComputeSignature(new CmsSigner(cert));
            return Convert.ToBase64String(cms.Encode());
        }
    }
}
