using Xunit;

// The engine stand-in and App hold one scene and one App.Instance, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
