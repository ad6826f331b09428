// The engine stand-in's scene and the managers' instance fields are static, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
