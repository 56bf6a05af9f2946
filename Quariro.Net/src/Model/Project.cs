namespace Quariro.Net.Model
{
    /// <summary>
    /// A project as returned by /projects/{slug}/.
    /// </summary>
    public class Project : IProject
    {
        public string Slug { get; set; }

        public string Title { get; set; }

        public string Url { get; set; }

        public int Id { get; set; }

        public string Org { get; set; }

        public Project()
        {
        }
    }
}
