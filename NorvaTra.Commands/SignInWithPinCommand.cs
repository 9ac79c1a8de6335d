/*
 * Holds a PIN and a confirmation PIN as ints; nothing here compares them.
 */
namespace NorvaTra.Commands
{
    public class SignInWithPinCommand
    {
        public int Pin { get; set; }

        public int ConfirmPin { get; set; }
    }
}
