/*
 * Extends the base outcome with a settings view model.
 */
using NorvaTra.ViewModels;

namespace NorvaTra.CommandResults
{
    public class UpdateSettingsResult : BaseResult
    {
        public SettingsViewModel Settings { get; set; }
    }
}
