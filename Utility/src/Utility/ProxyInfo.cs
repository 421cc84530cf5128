/*
 * Holds the proxy type, address and optional credentials for server connections. Type, address and
 * port are fixed at construction, and the port is kept as text.
 */
namespace Utility
{
    /// <summary>
    /// 代理类型, 其值即选项窗口代理类型下拉框的序号(设置项 ProxyType)
    /// </summary>
    public enum ProxyType
    {
        NoneProxy = 0,
        HttpProxy = 1
    }

    /// <summary>
    /// 连接服务器所用的代理设置
    /// </summary>
    public class ProxyInfo
    {
        public ProxyInfo(ProxyType type)
            : this(type, "", 0)
        {
        }

        public ProxyInfo(ProxyType type, string ip, int port)
        {
            Type = type;
            IP = ip;
            Port = port.ToString();
            Username = "";
            Password = "";
            Domain = "";
        }

        public ProxyType Type { get; private set; }
        public string IP { get; private set; }
        public string Port { get; private set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
    }
}
