/*
 * Holds a refresh-token reply's status fields and its nested access and refresh tokens.
 */
namespace SyraVex.Model
{
    public class RefreshTokenResponse
    {
        public string success { get; set; }
        public string message { get; set; }
        public long statusCode { get; set; }
        /// <summary>
        /// The token pair, split out as a RefreshTokenData.
        /// </summary>
        public RefreshTokenData Data { get; set; }
    }

}
