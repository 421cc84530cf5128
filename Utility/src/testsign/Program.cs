/*
 * Command-line signer in the form SignClass.SignFile runs it: it takes a certificate common name,
 * an issuer DN and a file path, signs the file with the matching certificate and prints one
 * "code:text" status. Code 00 carries the base64 signature, and 11, 12, 13, 01 and 99 report
 * failures.
 */
using System;
using Utility;
using System.IO;

namespace testsign
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Write("11:参数传递错误");
            }
            else
            {
                string sCertSubject = args[0];
                string sIssue = args[1];
                string sFile = args[2];
                if (!File.Exists(sFile))
                {
                    Console.Write("12:被验证文件不存在");
                }
                else
                {
                    try
                    {
                        SignClass oSign = new SignClass(sIssue);
                        if (oSign.SetCurrentCert(sCertSubject) == false)
                        {
                            Console.Write("13:选择证书失败");
                            return;
                        }
                        string sSign = oSign.SignFile(sFile);
                        if (string.IsNullOrEmpty(sSign))
                        {
                            Console.Write("01:签名失败");
                            return;
                        }

                        Console.Write("00:"+ sSign);
                    }
                    catch (System.Exception oex)
                    {
                        // Any thrown message, such as the no-certificates error from
                        // SetCurrentCert, is reported under 99. Write adds no newline, so the
                        // caller's colon split sees exactly this text.
                        Console.Write("99:" + oex.Message);
                    }
                }
            }
        }
    }
}
