using Xunit;

// Forms share one display connection, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
