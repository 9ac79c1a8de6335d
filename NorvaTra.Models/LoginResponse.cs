/*
 * Declares a login response model type that has no members.
 */
namespace NorvaTra.Models
{
    public class LoginResponse
    {
    }
}
