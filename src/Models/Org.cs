/*
 * Holds one organisation as read from Orgs.json and returned by GetOrgs.
 */
namespace T10_GR_13.Models
{
    public class Org
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string ParentId { get; set; }
    }
}
