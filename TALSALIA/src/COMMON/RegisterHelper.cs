using System;
using Microsoft.Win32;

namespace TALSALIA.COMMON
{
    /// <summary>
    /// 注册表读写: keys under SOFTWARE of the root hive named in the constructor, for example
    /// "LOCAL_MACHINE" (HKEY_LOCAL_MACHINE).
    /// </summary>
    public class RegisterHelper
    {
        private RegistryKey root;

        public RegisterHelper(string rootName)
        {
            // "LOCAL_MACHINE" names RegistryHive.LocalMachine, "CURRENT_USER" CurrentUser, and so on.
            RegistryHive hive = (RegistryHive)Enum.Parse(typeof(RegistryHive), rootName.Replace("_", ""), true);
            root = RegistryKey.OpenBaseKey(hive, RegistryView.Default);
        }

        /// <summary>创建子键（已存在则不变）</summary>
        public void CreateRegKey(string subKey)
        {
            root.CreateSubKey("SOFTWARE\\" + subKey).Close();
        }

        /// <summary>读取值，键或值不存在时返回 defaultValue</summary>
        public string GetRegVal(string subKey, string name, string defaultValue)
        {
            using (RegistryKey key = root.OpenSubKey("SOFTWARE\\" + subKey))
            {
                object value = key == null ? null : key.GetValue(name);
                return value == null ? defaultValue : value.ToString();
            }
        }

        /// <summary>写入字符串值</summary>
        public void SetRegVal(string subKey, string name, string value)
        {
            using (RegistryKey key = root.CreateSubKey("SOFTWARE\\" + subKey))
            {
                key.SetValue(name, value);
            }
        }
    }
}
