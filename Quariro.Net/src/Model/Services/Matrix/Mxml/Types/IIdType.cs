namespace Quariro.Net.Model.Services.Matrix.Mxml.Types
{
    /// <summary>
    /// Type that defins an object that has an ID
    /// </summary>
    public interface IIdType
    {
        /// <summary>
        /// An integer identifier that should be unique to the object type
        /// </summary>
        int ID { get; set; }

        /// <summary>
        /// Alias for <see cref="ID"/>
        /// </summary>
        int Id { get; }
    }
}
