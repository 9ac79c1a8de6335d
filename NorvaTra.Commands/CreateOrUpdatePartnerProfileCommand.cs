/*
 * Data holder for a partner profile, with no logic of its own. Apart from the integer Id, every
 * field is a string, including both dates and the sizes, so this class enforces no date format or
 * size range.
 */
namespace NorvaTra.Commands
{
    public class CreateOrUpdatePartnerProfileCommand
    {
        public int Id { get; set; }
        public string ProfileImageUri { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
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
