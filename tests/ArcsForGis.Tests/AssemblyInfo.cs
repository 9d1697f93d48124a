using Xunit;

// The message recorder and Mono's registry are shared by the whole process: tests run one at a time, and FreshState
// puts back what each one changed.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: ArcsForGis.Tests.FreshState]
