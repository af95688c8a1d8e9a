namespace SyraVex.Model
{
    /// <summary>
    /// Renaming these properties stops JavaScriptSerializer filling them from the reply's fields.
    /// </summary>
    public class RefreshTokenData
    { 
        public string accessToken { get; set; }
        public string refreshToken { get; set; }
    }
}
