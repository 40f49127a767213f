/*
 * Holds one user as the store serializes it and as AddOrUpdate binds it from the post. The Load
 * listing leaves Password out.
 */
namespace T10_GR_13.Models
{
    public class User
    {
        public string Id { get; set; }
        public string Account { get; set; }
        public string Name { get; set; }
        public string Organizations { get; set; }
        public string OrganizationIds { get; set; }
        public int Sex { get; set; }
        public int Status { get; set; }
        public string Password { get; set; }
    }
}
