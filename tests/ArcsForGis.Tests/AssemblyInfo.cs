using Xunit;

// The message recorder and Mono's registry are shared by the whole process: tests run one at a time, each from a
// fresh state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: ArcsForGis.Tests.FreshState]
