namespace FragmentationAnalyzer
{
    /// <summary>
    /// The connection settings as entered on the form.
    /// </summary>
    public class Configuration
    {
        public AuthenticationTypeEnum AuthenticationType { get; set; }
        public string Password { get; set; }
        public bool RememberPassword { get; set; }
        public string ServerName { get; set; }
        public string UserName { get; set; }
    }
}
