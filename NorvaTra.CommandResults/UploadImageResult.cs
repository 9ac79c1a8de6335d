/*
 * Extends the base outcome with a profile image URI and its blob name.
 */
namespace NorvaTra.CommandResults
{
    public class UploadImageResult : BaseResult
    {
        public string ProfileImageUri { get; set; }
        public string ProfileImageBlobName { get; set; }
    }
}
