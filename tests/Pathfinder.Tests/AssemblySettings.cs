using Xunit;

// The program keeps its state in singletons and static settings: tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
