/*
 * Describes a subscription scheme by name and link, with two independent ad-display flags.
 */
namespace NorvaTra.ViewModels
{
    public class SubscriptionSchemeViewModel
    {
        public string Name { get; set; }

        public bool ShowAds { get; set; }

        public bool ShowSponsorAds { get; set; }

        public string Url { get; set; }
    }
}
