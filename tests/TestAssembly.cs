using Xunit;

// The engine stand-in and the game keep their state in statics (one player loop, one game), as in
// Unity: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
