using Xunit;

// The message recorder and Mono's registry are shared by the whole process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
