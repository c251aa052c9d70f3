namespace FragmentationAnalyzer
{
    /// <summary>
    /// A remembered server, as kept in servers.xml.
    /// </summary>
    public class ServerInfo
    {
        public string ServerName { get; set; }
        public AuthenticationTypeEnum AuthenticationType { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
