namespace POSApplication
{
    /// <summary>
    /// The signed-in client. Override true makes each new session client authenticate with the
    /// user name.
    /// </summary>
    public class AuthorizedClient
    {
        public bool? Override { get; set; }
    }
}
