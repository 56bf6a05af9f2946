namespace Quariro.Net.Model {
  /// <summary>
  /// A downloadable link to a model.
  /// </summary>
  public interface IModelLink : IDownloadable {
  }
}
