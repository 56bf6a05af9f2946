/*
 * Describes a model record: integer id, project, name, and creation and update times.
 */
namespace Quariro.Net.Model.Api {
  public interface IModel {
    public int Id { get; set; }
    public string Project { get; set; }
    public string Name { get; set; }
    public DateTime Updated { get; set; }
    public DateTime Created { get; set; }
  }
}
