/*
 * Carries only an email address as a string, with no validation.
 */
namespace NorvaTra.Commands
{
    public class ForgotPasswordCommand
    {
        public string Email { get; set; }
    }
}
