/*
 * Extends the base outcome with a single partner profile view model.
 */
using NorvaTra.ViewModels;

namespace NorvaTra.CommandResults
{
    public class GetPartnerProfileResult : BaseResult
    {
        public PartnerProfileViewModel PartnerProfile { get; set; }
    }
}
