using Xunit;

// The tests share one database and the Windows Forms thread: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
