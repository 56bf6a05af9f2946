/*
 * Model record implementing IModel with a numeric id, project and name strings, and update and
 * creation timestamps.
 */
namespace Quariro.Net.Model.Api
{
    public class Model : IModel
    {
        public int Id { get; set; }
        public string Project { get; set; }
        public string Name { get; set; }
        public System.DateTime Updated { get; set; }
        public System.DateTime Created { get; set; }
    }
}
