/*
 * Carries a sign-in outcome on top of the base status fields: the authentication response, a login
 * action, the subscription and its scheme, and settings.
 */
using NorvaTra.Models;
using NorvaTra.ViewModels;

namespace NorvaTra.CommandResults
{
    public class SignInResult : BaseResult
    {
        public LoginResponse Authentication { get; set; }
        public LoginAction ActionResult { get; set; }
        public SubscriptionViewModel Subscription { get; set; }
        public SubscriptionSchemeViewModel SubscriptionScheme { get; set; }
        public SettingsViewModel Settings { get; set; }

        public SignInResult()
        {
            // The action starts as LoginSuccessfull whatever ResponseStatusCode holds, until a
            // caller sets another value.
            ActionResult = LoginAction.LoginSuccessfull;
        }
    }
}
