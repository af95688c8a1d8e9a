namespace SyraVex.Model
{
    /// <summary>
    /// Renaming these properties stops RestSharp filling them from the reply's fields.
    /// </summary>
    public class RefreshTokenData
    { 
        public string accessToken { get; set; }
        public string refreshToken { get; set; }
    }
}
