/*
 * Defines subscription state and source enums; because zero is the default, unset values read as
 * All and GooglePlayStore.
 */
namespace NorvaTra.ViewModels
{
    public enum SubscriptionStateType
    {
        All = 0,

        InActive = 1,

        Active = 2,

        Expired = 3,

        Cancelled = 4
    }

    public enum SubscriptionSourceType
    {
        GooglePlayStore = 0,

        AppleAppStore = 1
    }
}
