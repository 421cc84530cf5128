/*
 * Overrides saving of the user settings so that every setting already read is written out, even
 * when it still holds its default value.
 */
using System.Configuration;

namespace TALSALIA.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// 保存设置。Mono 的设置提供程序把仍为默认值的设置写成空值，下次读出为空串
        /// (如 ServerIP)，所以保存前把每个已读取的设置按其当前值重新赋值，使其都写入 user.config。
        /// </summary>
        public override void Save()
        {
            foreach (SettingsPropertyValue value in PropertyValues)
                value.PropertyValue = value.PropertyValue;
            base.Save();
        }
    }
}
