using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Configuration;

namespace PD2015.Services
{
    public class LoginService
    {
        /// <summary>
        /// One HttpClient is shared by all calls, which reuses connections instead of opening a new
        /// socket per sign-in.
        /// </summary>
        private static readonly HttpClient _client = new HttpClient();

        /// <summary>
        /// Retrieves the configuration value for the specified key.
        /// </summary>
        /// <param name="key">The key for the configuration setting.</param>
        /// <returns>The value of the configuration setting, or null if the key is not found.</returns>
        private static string GetConfigValue(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// Asynchronously authenticates a user based on the provided username, password, and domain.
        /// </summary>
        /// <param name="userName">The username of the user.</param>
        /// <param name="password">The password of the user.</param>
        /// <param name="domain">The domain of the user.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains the authentication token if the authentication is successful; otherwise, null.</returns>
        public static async Task<string> AuthenticateUserAsync(string userName, string password, string domain)
        {
            // The endpoint comes from the apiUrlIWS5 app setting; if that key is absent the value
            // is null and the post fails.
            string apiUrl = GetConfigValue("apiUrlIWS5");
            // A null or empty domain is always sent as an empty string so the JSON always carries
            // a Domain property.
            var authData = new
            {
                UserName = userName,
                Password = password,
                Domain = string.IsNullOrEmpty(domain) ? "": domain
            };

            var content = new StringContent(
                JsonConvert.SerializeObject(authData), 
                System.Text.Encoding.UTF8,
                "application/json"
            );

            var response = await _client.PostAsync(apiUrl, content);
            // Any non-success HTTP status is reported as a failed sign-in by returning null rather
            // than throwing.
            if (!response.IsSuccessStatusCode)
                return null;

            var responseContent = await response.Content.ReadAsStringAsync();
            return ExtractTokenFromResponse(responseContent);
        }

        /// <summary>
        /// Extracts the token from the response JSON.
        /// </summary>
        /// <param name="jsonResponse">The JSON response from the authentication service.</param>
        /// <returns>The extracted token if it exists; otherwise, null.</returns>
        private static string ExtractTokenFromResponse(string jsonResponse)
        {
            var json = Newtonsoft.Json.Linq.JObject.Parse(jsonResponse);
            // A body without a token property gives null; a body that is not a JSON object makes
            // Parse throw.
            return json["token"]?.ToString();
        }
    }
}
