/*
 * Extends the base outcome with the integer id of a partner profile.
 */
namespace NorvaTra.CommandResults
{
    public class CreateOrUpdatePartnerProfileResult : BaseResult
    {
        public int PartnerProfileId { get; set; }
    }
}
