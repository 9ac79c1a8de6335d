/*
 * Holds a partner's profile details as plain settable strings, including the dates and clothing
 * sizes, so no format or validation is enforced here.
 */
namespace NorvaTra.ViewModels
{
    public class PartnerProfileViewModel
    {
        public string ProfileImageUri { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        /// <summary>
        /// Dates are kept as text, stored exactly as the caller wrote them.
        /// </summary>
        public string DateOfBirth { get; set; }

        public string AnniversaryDate { get; set; }

        public string PantSize { get; set; }

        public string ShoeSize { get; set; }

        public string BraSize { get; set; }

        public string UnderPantsSize { get; set; }

        public string Perfume { get; set; }

        public string Drink { get; set; }

        public string Eatery { get; set; }
    }
}
