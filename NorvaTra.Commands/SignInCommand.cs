/*
 * Carries email and password strings, platform details and a LoginAction value; the class holds
 * data only.
 */
using NorvaTra.Models;
using System;

namespace NorvaTra.Commands
{
    public class SignInCommand
    {
        public string Email { get; set; }

        public string Password { get; set; }

        public PlatformInformation PlatformInformation { get; set; }

        public LoginAction Action { get; set; }
    }
}
