namespace Quariro.Net.Model
{
    /// <summary>
    /// An organisation as returned by /orgs/; Role is only filled when the request resolves it.
    /// </summary>
    public class Organization : IOrganization
    {
        public string Url { get; set; }

        public int Id { get; set; }

        public string Slug { get; set; }

        public string Name { get; set; }

        public Role? Role { get; set; }

        public Organization()
        {
        }
    }
}
