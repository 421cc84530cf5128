/*
 * Checks SignClass against a throwaway user certificate of the test CA. The constructor makes a
 * temporary folder, installs the certificate and writes a small case.zip to sign, and Dispose
 * undoes both. The first test signs and verifies in-process, then changes the signer and the file,
 * each of which must break verification. The second drives the external testsign.exe and checks
 * its return codes.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Utility;
using Xunit;

namespace Tests.Utility
{
    // Each test puts a certificate "<code>_<name>" of a test CA into the user's store (FilingServer.UserCertificate)
    // and takes it out afterwards.
    // It shares the certificate store with the other certificate tests, so it runs with them, one at a time.
    [Collection("Database")]
    public class SignClassTests : IDisposable
    {
        const string Issuer = "CN=ZLJ CA FOR TEST, OU=ZLJ, O=ZLJ, L=HaiDian, S=BeiJing, C=CN";
        const string CN = "12345_张三";
        /// <summary>
        /// A random folder per instance, so each test starts with its own empty folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly X509Certificate2 cert;
        readonly string file;

        public SignClassTests()
        {
            Directory.CreateDirectory(dir);
            cert = Tests.Transfer.FilingServer.UserCertificate(dir, CN);
            file = Path.Combine(dir, "case.zip");
            File.WriteAllText(file, "case data");
        }

        public void Dispose()
        {
            // The certificate is removed before the folder, so it leaves the store even if the
            // delete throws.
            Tests.Transfer.FilingServer.RemoveCertificate(cert);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SignFile_signature_verifies_only_for_the_unchanged_file_and_the_chosen_certificate()
        {
            SignClass sign = new SignClass(Issuer);
            Assert.True(sign.SetCurrentCert(CN));
            Assert.Equal("张三", sign.GetCurCertName());
            string sig = sign.SignFile(file);
            Assert.True(sign.VerifyFile(file, sig));
            // signed by another user's certificate of the same CA
            X509Certificate2 other = Tests.Transfer.FilingServer.UserCertificate(dir, "54321_李四");
            try
            {
                SignClass signer = new SignClass(Issuer);
                signer.SetCurrentCert("54321_李四");
                // sign is still bound to 12345_张三, so a valid signature made with 54321_李四 must
                // not verify against it.
                Assert.False(sign.VerifyFile(file, signer.SignFile(file)));
            }
            finally
            {
                Tests.Transfer.FilingServer.RemoveCertificate(other);
            }
            File.AppendAllText(file, "!");
            Assert.False(sign.VerifyFile(file, sig));
            // A SignClass whose issuer string the certificate does not match must not offer it;
            // the ?? turns a null list into an empty one.
            Assert.DoesNotContain(CN, new SignClass("CN=ZLJ CA, OU=ZLJ, O=ZLJ, C=CN").GetCommandNameList() ?? new string[0]);
        }

        [Fact]
        public void Testsign_exe_output_verifies()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "testsign.exe");
            SignClass sign = new SignClass(Issuer);
            sign.SetCurrentCert(CN);
            SignFileReturnClass result = sign.SignFile(file, exe, Issuer);
            Assert.Equal("00", result.ReturnCode);
            Assert.True(sign.VerifyFile(file, result.ReturnString));
            // Signing a file that does not exist must give 12.
            Assert.Equal("12", sign.SignFile(file + ".none", exe, Issuer).ReturnCode);
            Assert.Equal("99", sign.SignFile(file, exe, "CN=ZLJ CA, OU=ZLJ, O=ZLJ, C=CN").ReturnCode);
        }
    }
}
