using Xunit;

// The trading ports are fixed, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
