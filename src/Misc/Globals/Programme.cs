namespace TelreNor.Misc.Globals
{
    /// <summary>
    /// Programme des Herstellers, für die Authentifizierung.
    /// </summary>
    public enum Programme
    {
        VVW
    }
}
