using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Utility;
using Xunit;

namespace Tests.Utility
{
    // Each test makes a test CA and a certificate "<code>_<name>" issued by it (openssl), puts the
    // PFX into the user's store (CurrentUser, My) with Mono's certmgr, and takes it out afterwards.
    public class SignClassTests : IDisposable
    {
        const string Issuer = "CN=ZLJ CA FOR TEST, OU=ZLJ, O=ZLJ, L=HaiDian, S=BeiJing, C=CN";
        const string CN = "12345_张三";
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly X509Certificate2 cert;
        readonly string file;

        void Run(string exe, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(exe, args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, exe + " " + args + ": " + output);
            }
        }

        public SignClassTests()
        {
            Directory.CreateDirectory(dir);
            Run("openssl", "req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.crt -days 2 -subj \"/C=CN/ST=BeiJing/L=HaiDian/O=ZLJ/OU=ZLJ/CN=ZLJ CA FOR TEST\"");
            Run("openssl", "req -x509 -newkey rsa:2048 -nodes -keyout u.key -out u.crt -days 2 -utf8 -subj \"/CN=" + CN + "\" -CA ca.crt -CAkey ca.key");
            Run("openssl", "pkcs12 -export -in u.crt -inkey u.key -out u.pfx -passout pass:test -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1");
            Run("certmgr", "-add -c -p test My u.pfx");
            cert = new X509Certificate2(Path.Combine(dir, "u.crt"));
            file = Path.Combine(dir, "case.zip");
            File.WriteAllText(file, "case data");
        }

        public void Dispose()
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Remove(cert);
            store.Close();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SignFile_signature_verifies_only_for_the_unchanged_file()
        {
            SignClass sign = new SignClass(Issuer);
            Assert.True(sign.SetCurrentCert(CN));
            Assert.Equal("张三", sign.GetCurCertName());
            string sig = sign.SignFile(file);
            Assert.True(sign.VerifyFile(file, sig));
            File.AppendAllText(file, "!");
            Assert.False(sign.VerifyFile(file, sig));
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
            Assert.Equal("12", sign.SignFile(file + ".none", exe, Issuer).ReturnCode);
            Assert.Equal("99", sign.SignFile(file, exe, "CN=ZLJ CA, OU=ZLJ, O=ZLJ, C=CN").ReturnCode);
        }
    }
}
