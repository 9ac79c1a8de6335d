/*
 * Adds nothing to the base outcome, so only status, message and errors are reported.
 */
namespace NorvaTra.CommandResults
{
    public class RegisterResult : BaseResult
    {
    }
}
