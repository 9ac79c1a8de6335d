/*
 * Holds email, password, platform details and a LoginAction value; its shape matches
 * SignInCommand, and it contains no logic.
 */
using NorvaTra.Models;
using System;

namespace NorvaTra.Commands
{
    public class RegisterCommand
    {
        public string Email { get; set; }

        public string Password { get; set; }

        public PlatformInformation PlatformInformation { get; set; }

        public LoginAction Action { get; set; }
    }
}
