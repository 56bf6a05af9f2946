using Xunit;

// The host stand-in (Instances, the component server, the headless Eto hooks) is static, as in the host: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
