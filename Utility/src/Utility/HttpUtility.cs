namespace Utility
{
    /// <summary>
    /// Decoding of the URL-encoded texts the filing server puts in its XML replies.
    /// </summary>
    public static class HttpUtility
    {
        public static string UriDecode(string str)
        {
            return System.Web.HttpUtility.UrlDecode(str);
        }
    }
}
