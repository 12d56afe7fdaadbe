using Xunit;

// The program keeps its database connection and login in static fields: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
