/*
 * Wraps a signing control that lists the user's certificates for one issuer DN, lets the caller
 * choose one as current by list position or common name, and then signs or verifies files and
 * strings with it. The constructor fixes the issuer filter and reads the certificate list once,
 * and both selection methods work on that list. Every info and signing method throws until a
 * certificate has been chosen. The three-argument SignFile signs in a separate process, passing
 * the current common name, and splits that program's printed "code:content" text.
 */
using System;
using DS20SignLib;
using System.Collections.Generic;
using System.Diagnostics;

namespace Utility
{
    public class SignClass
    {
        DS20SignLib.IDS20SignCtl sign;
        /// <summary>
        /// List of matching certificates taken once in the constructor, so certificates added to
        /// the store afterwards are not seen by this instance.
        /// </summary>
        DS20SignLib.Certificates certs;
        /// <summary>
        /// Null until a SetCurrentCert call succeeds, and set back to null by a failed name search.
        /// </summary>
        DS20SignLib.Certificate cur_cert;
        /// <summary>
        /// 类初始化
        /// </summary>
        /// <param name="strIssuerDn">签发人DN</param>
        public SignClass(string strIssuerDn)
        {
            sign = new DS20SignLib.DS20SignCtlClass();
            DS20SignLib.Filter oFilter = sign.Filter;
            // The issuer must be set before Certificates is read below, because that read applies
            // the filter as it stands at that moment. Read first, it would list every certificate
            // with a private key, whatever its issuer.
            oFilter.Clear();
            oFilter.Issuer = strIssuerDn;
            certs = sign.Certificates;
        }
        /// <summary>
        /// 获取查询对象中的符合条件的证书对象数量
        /// </summary>
        /// <returns>int 型</returns>
        public int GetCertsCount()
        {
            return certs.Count;
        }
        /// <summary>
        /// 指定当前证书(byIndex)
        /// </summary>
        /// <param name="index">证书索引号</param>
        /// <returns>成功为true,失败为false</returns>
        public bool SetCurrentCert(int index)
        {
            if (certs.Count <= 0)
                throw new System.Exception("没有找到证书");
            // The indexer is 0-based and gives null when out of range. With two certificates, an
            // index of 2 or -1 throws here and leaves the previous current certificate unchanged.
            if(certs[index] == null)
                throw new System.Exception("指定证书越界");
            cur_cert = (Certificate)certs[index];
            if (cur_cert != null)
                return true;
            return false;
        }
        /// <summary>
        /// 指定当前证书(bySubject)
        /// </summary>
        /// <param name="commonname">证书通用名</param>
        /// <returns>成功为true,失败为false</returns>
        public bool SetCurrentCert(string commonname)
        {
            if (certs.Count <= 0)
                throw new System.Exception("没有找到证书");

            cur_cert = null;
            for (int i = 0; i < certs.Count; i++)
            {
                Certificate tmp = (Certificate)certs[i];
                // Exact, case-sensitive match; when common names repeat, the first in list order
                // is chosen.
                if (tmp.CommonName == commonname)
                {
                    cur_cert = tmp;
                    break;
                }
            }

            // cur_cert is reset before the search, so this returns false when no name matches.
            if (cur_cert != null)
                return true;
            return false;
        }
        /// <summary>
        /// 获取当前查询条件下所有证书的名称
        /// </summary>
        /// <returns>失败返回空</returns>
        public string[] GetCommandNameList()
        {
            int count = certs.Count;
            if (count <= 0)
            {
                // Returns null, not an empty array, when no certificate matches the issuer, so
                // callers must check for it.
                return null;
            }
            string[] subj = new String[count];
            for (int i = 0; i < count; ++i)
            {
                Certificate tmp = (Certificate)certs[i];
                subj[i] = tmp.CommonName;
            }
            return subj;
        }
        /// <summary>
        /// 获取证书的基本信息(字典)
        /// </summary>
        /// <returns>证书的信息(<key:value>)</returns>
        public Dictionary<string,string> GetCurCertInfo()
        {
            if (cur_cert == null)
                throw new System.Exception("没有指定证书");

            Dictionary<string, string> lable2info = new Dictionary<string, string>();
            lable2info.Add("CommonName", cur_cert.CommonName);
            lable2info.Add("Subject", cur_cert.Subject);
            lable2info.Add("Issuer", cur_cert.Issuer);
            lable2info.Add("SerialNumber", cur_cert.SerialNumber);
            // Dates are returned as text with Chinese year, month and day markers rather than as
            // DateTime values.
            lable2info.Add("ValidFrom", cur_cert.ValidFrom.ToString("yyyy年MM月dd日"));
            lable2info.Add("ValidTo", cur_cert.ValidTo.ToString("yyyy年MM月dd日"));
            return  lable2info;
        }
        /// <summary>
        /// 获取当前证书的持有人名称(证书通用名为 "代码_名称", 取 "_" 之后的部分)
        /// </summary>
        /// <returns>没有名称时返回空串</returns>
        public string GetCurCertName()
        {
            if (cur_cert == null)
                throw new System.Exception("没有指定证书");

            string cn = cur_cert.CommonName;
            // Splits at the first underscore only, so "1234_ABC_Dept" gives "ABC_Dept" and a name
            // without one gives an empty string.
            int pos = cn.IndexOf("_");
            if (pos < 0)
                return "";
            return cn.Substring(pos + 1);
        }
        /// <summary>
        /// 调用签名程序对指定文件签名
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="signExe">签名程序(testsign.exe)路径</param>
        /// <param name="strIssuerDn">签发人DN</param>
        /// <returns>签名程序输出的 "代码:内容"</returns>
        public SignFileReturnClass SignFile(string path, string signExe, string strIssuerDn)
        {
            if (cur_cert == null)
                throw new System.Exception("没有指定证书");

            // The full path in the file system's own form: Mono takes a started program's folder from it.
            ProcessStartInfo psi = new ProcessStartInfo(System.IO.Path.GetFullPath(signExe), "\"" + cur_cert.CommonName + "\" \"" + strIssuerDn + "\" \"" + path + "\"");
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardOutput = true;
            string output;
            using (Process p = Process.Start(psi))
            {
                // The output is read to the end before waiting, so a child that fills the pipe
                // buffer cannot block while this side waits for it to exit. Only the printed text
                // is used, not the exit code.
                output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
            }

            SignFileReturnClass result = new SignFileReturnClass();
            // Splits at the first colon, so "99:msg: detail" gives code "99" and text "msg:
            // detail". Output without a colon becomes the whole code, with empty text.
            int pos = output.IndexOf(":");
            result.ReturnCode = pos < 0 ? output : output.Substring(0, pos);
            result.ReturnString = pos < 0 ? "" : output.Substring(pos + 1);
            return result;
        }
        /// <summary>
        /// 对指定文件签名
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <returns>获取文件签名值</returns>
        public string SignFile(string path)
        {
            if (cur_cert == null)
                throw new System.Exception("没有指定证书");

            // The result is the base64 of a detached PKCS#7 signature over the file bytes, with
            // the signer certificate included, in the form VerifyFile accepts.
            return cur_cert.EnvSignFile(path, 0);
        }
        /// <summary>
        /// 对字符串进行签名
        /// </summary>
        /// <param name="strChars">原串</param>
        /// <returns>数字签名值</returns>
        public string SignString(string strChars)
        {
            if (cur_cert == null)
                throw new System.Exception("没有指定证书");

            // The string is signed as its UTF-8 bytes, so a verifier must use the same encoding.
            return cur_cert.Sign(strChars);
        }
        /// <summary>
        /// 验证一个文件的数字签名
        /// </summary>
        /// <param name="encryptString">数字签名</param>
        /// <param name="path">被签原文路径</param>
        /// <returns>成功true,失败false</returns>
        public bool VerifyFile(string path,string encryptString)
        {
            // The signer must be the current certificate, or, with none chosen, one of the filter's issuer.
            Certificate pCert = sign.VerifyEnvFile(encryptString, 
                                                   0, 
                                                   path);
            // VerifyEnvFile returns null for any failure, such as bad base64, an unreadable file
            // or a signature that does not match. Serial number and issuer are compared together
            // because a serial number is only unique within one issuer.
            if (pCert != null && (cur_cert != null ? pCert.SerialNumber == cur_cert.SerialNumber && pCert.Issuer == cur_cert.Issuer : pCert.Issuer == sign.Filter.Issuer))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
