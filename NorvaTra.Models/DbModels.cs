/*
 * Defines two tables for the sqlite-net ORM: partner profiles and user notifications. In each, Id
 * is the local primary key that the database fills on insert, kept apart from other identifiers
 * such as PartnerProfileId.
 */
using System;
using SQLite;

namespace NorvaTra.Models
{
    public class PartnerProfile
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string ProfileImageUri { get; set; }
        public int PartnerProfileId { get; set; }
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
        public DateTime LastUpdatedOn { get; set; }

        /// <summary>
        /// sqlite-net also calls this constructor when reading rows and then overwrites
        /// LastUpdatedOn with the stored value, so the UTC stamp holds only for newly created
        /// objects.
        /// </summary>
        public PartnerProfile()
        {
            LastUpdatedOn = DateTime.UtcNow;
        }
    }

    public class UserNotification
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string UserId { get; set; }
        public int TemplateId { get; set; }
        public string Message { get; set; }
        public bool IsRead { get; set; }
        public bool IsSync { get; set; }
        public DateTime LastUpdatedOn { get; set; }
        public string PayLoad { get; set; }
    }
}
