/*
 * Loads app settings from a JSON file embedded in the assembly into a static holder. Init must run
 * before AppInfrastructure is read, because the property stays null until then. The JSON needs a
 * top-level Infrastructure object, whose fields Json.NET maps onto the matching properties,
 * leaving absent ones null.
 */
using System.IO;
using Newtonsoft.Json;

namespace NorvaTra.Models
{
    public class AppInfrastructure
    {
        public Infrastructure Infrastructure { get; set; }
    }

    public class Infrastructure
    {
        public string BaseApiUrl { get; set; }
        public string ApiVersion { get; set; }
        public string Secret { get; set; }
        public string TermsOfServiceUrl { get; set; }
        public string PrivacyPolicyUrl { get; set; }
        public string FcmSenderId { get; set; }
        public string AppCenterAndroidKey { get; set; }
        public string AppCenteriOSKey { get; set; }
        public string AppVersion { get; set; }
        public string DefaultLocale { get; set; }
    }

    public static class Configuration
    {
        public static AppInfrastructure AppInfrastructure { get; set; }

        public static void Init()
        {
            var assembly = typeof(Configuration).Assembly;

            // If no resource has this exact manifest name, the stream is null and the StreamReader
            // constructor throws.
            using (var reader = new StreamReader(assembly.GetManifestResourceStream("NorvaTra.Models.config.json")))
            {
                AppInfrastructure = JsonConvert.DeserializeObject<AppInfrastructure>(reader.ReadToEnd());
            }
        }
    }
}
