namespace TORVILOR
{
    /// <summary>
    /// The user's answer to the GDPR ads consent question.
    /// </summary>
    public enum GDPRConsentStatus
    {
        Unknown,
        Granted,
        Denied
    }
}
