using Xunit;

// The session and its documents are process-wide (as in the host), so tests that start a session run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
