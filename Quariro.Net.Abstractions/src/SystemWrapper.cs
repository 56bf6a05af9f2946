/*
 * Groups the GUID, environment and threading wrappers. Each is created once in the constructor and
 * kept for the lifetime of this object.
 */
namespace Quariro.Net.Abstractions
{
    public class SystemWrapper : ISystem
    {
        public IGuid Guid { get; }
        public IEnvironment Environment { get; }
        public IThreading Threading { get; }

        public SystemWrapper()
        {
            Guid = new GuidWrapper();
            Environment = new EnvironmentWrapper();
            Threading = new ThreadingWrapper();
        }
    }
}
