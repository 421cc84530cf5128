/*
 * Small static utilities for appending text elements to XML and taking the last segment of paths
 * and URLs.
 */
namespace clHttpControl
{
    using System;
    using System.Text.RegularExpressions;
    using System.Timers;
    using System.Xml;

    public class Helper
    {
        public static System.Xml.XmlElement AddChildElement(System.Xml.XmlDocument xmlDocument, System.Xml.XmlElement ParentElement, string strElementName, string strText)
        {
            System.Xml.XmlElement xmlElement=xmlDocument.CreateElement(strElementName);
            xmlElement.InnerText=strText;    
            ParentElement.AppendChild(xmlElement);
            return xmlElement;
        }
        
        public static string GetFileName(String FullName)
        {
            // The pattern matches the last backslash and everything after it, so C:\a\b.txt gives
            // b.txt, while a trailing backslash or no backslash at all gives an empty string.
            Regex reg=new Regex(@"\\[^\\]*$");		
            Match m=reg.Match(FullName);
            if(m.Success)
                return m.Value.Substring(1);
            else
                return "";
        }


        public static string GetFileNameInURL(String FullURL)
        {
            // Same rule with slashes: a/b/f.zip gives f.zip, and a trailing slash gives an empty
            // string.
            Regex reg = new Regex(@"/[^/]*$");	
            Match m=reg.Match(FullURL);
            if(m.Success)
                return m.Value.Substring(1);
            else
                return "";
        }
       
        /// <summary>
        /// 添加路径符
        /// </summary>
        /// <param name="path"></param> 
        /// <returns></returns>
        public static string AddPathSymbol(string path)
        {
            // C:\x becomes C:\x\, and a path already ending in a backslash is returned unchanged.
            if(path.EndsWith(@"\"))
            {
                return path;
            }
            else
            {
                return path+@"\";
            }
        }
    }
}
