using Xunit;

// The parts share process-wide state (registry, singletons, files under the common application
// folder, the stand-in units), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
