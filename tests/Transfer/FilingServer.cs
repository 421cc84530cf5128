/*
 * Starts a Python stub of the filing server on a free loopback port with a fresh temporary folder,
 * after making a test CA with openssl, a user certificate from that CA in the current user's store
 * and a server certificate. UserCertificate and RemoveCertificate are static, so other tests can
 * also add and remove a user certificate of the same CA. The constructor waits until the port
 * accepts connections before setting Url, and Dispose kills the server, removes the user
 * certificate and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Utility;
using Xunit;

namespace Tests.Transfer
{
    /// <summary>
    /// The filing-server stand-in (stubs/server/server.py) on a free port with a fresh folder, signing with a
    /// certificate of a test CA; the user's certificate "&lt;code&gt;_&lt;name&gt;" of the same CA in the user's store.
    /// </summary>
    public sealed class FilingServer : IDisposable
    {
        /// <summary>
        /// Must match the subject openssl gives the CA, since SignClass picks certificates by this
        /// issuer.
        /// </summary>
        public const string Issuer = "CN=ZLJ CA FOR TEST, OU=ZLJ, O=ZLJ, L=HaiDian, S=BeiJing, C=CN";
        public readonly string CN;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public readonly string Filing;
        public readonly string Url;
        public readonly int Port;
        public readonly SignClass Sign;
        readonly Process process;
        readonly X509Certificate2 cert;

        /// <summary>
        /// Runs a tool in dir and fails the test with its command line and output when it exits
        /// non-zero.
        /// </summary>
        static void Run(string dir, string exe, string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo(exe, args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true }))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, exe + " " + args + ": " + output);
            }
        }

        /// <summary>
        /// Makes the test CA (ca.crt, ca.key) in dir and the certificate cn issued by it, and puts it with its key
        /// into the user's store (CurrentUser, My) with Mono's certmgr. Mono's store loses the private key of about
        /// one key in fifty; such a key is taken out and another made.
        /// </summary>
        public static X509Certificate2 UserCertificate(string dir, string cn)
        {
            // The CA is made once; only the user certificate is made again when its key is lost.
            Run(dir, "openssl", "req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.crt -days 2 -subj \"/C=CN/ST=BeiJing/L=HaiDian/O=ZLJ/OU=ZLJ/CN=ZLJ CA FOR TEST\"");
            while (true)
            {
                Run(dir, "openssl", "req -x509 -newkey rsa:2048 -nodes -keyout u.key -out u.crt -days 2 -utf8 -subj \"/CN=" + cn + "\" -CA ca.crt -CAkey ca.key");
                // Uses SHA1/3DES encryption and a SHA1 MAC instead of openssl's defaults for the
                // PKCS#12 bundle passed to certmgr.
                Run(dir, "openssl", "pkcs12 -export -in u.crt -inkey u.key -out u.pfx -passout pass:test -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1");
                Run(dir, "certmgr", "-add -c -p test My u.pfx");
                X509Certificate2 cert = new X509Certificate2(Path.Combine(dir, "u.crt"));
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                // Looks the certificate up in the store by thumbprint and checks that the stored
                // copy kept its private key.
                bool keyed = store.Certificates.Find(X509FindType.FindByThumbprint, cert.Thumbprint, false)[0].HasPrivateKey;
                store.Close();
                if (keyed)
                    return cert;
                // A keyless entry is removed before the next attempt, so the store never keeps two
                // copies under the same CN.
                RemoveCertificate(cert);
            }
        }

        public static void RemoveCertificate(X509Certificate2 cert)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Remove(cert);
            store.Close();
        }

        public FilingServer(string cn)
        {
            CN = cn;
            Directory.CreateDirectory(Dir);
            cert = UserCertificate(Dir, CN);
            // Server certificate from the same CA, used by the stub's signing.
            Run(Dir, "openssl", "req -x509 -newkey rsa:2048 -nodes -keyout s.key -out s.crt -days 2 -subj \"/CN=filing server\" -CA ca.crt -CAkey ca.key");
            Sign = new SignClass(Issuer);
            // The user certificate just stored must be found as the signer's current certificate.
            Assert.True(Sign.SetCurrentCert(CN));

            // Binding to port 0 lets the system pick a free port, which is released at once for
            // the server to use.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Filing = Path.Combine(Dir, "filing");
            process = Process.Start(new ProcessStartInfo("python3", "\"" + Script() + "\" --port " + Port
                + " --filing \"" + Filing + "\" --cert \"" + Path.Combine(Dir, "s.crt") + "\" --key \"" + Path.Combine(Dir, "s.key") + "\"") { UseShellExecute = false });
            // Tries to connect up to 100 times at 100 ms, about ten seconds, until the server
            // listens.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", Port).Close(); break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            Url = "http://127.0.0.1:" + Port;
        }

        /// <summary>
        /// CallerFilePath supplies this source file's path at compile time, so the script is found
        /// relative to the source tree and not the build output.
        /// </summary>
        static string Script([CallerFilePath] string here = "")
        {
            return Path.Combine(Path.GetDirectoryName(here), "..", "..", "stubs", "server", "server.py");
        }

        /// <summary>
        /// The server is stopped before its folder is deleted, and the user certificate is taken
        /// out of the store.
        /// </summary>
        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            RemoveCertificate(cert);
            Directory.Delete(Dir, true);
        }
    }
}
