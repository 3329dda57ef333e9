using Xunit;

// The apps' static state (Xamarin.Forms' platform, the secure storage stand-in holding the sign-in
// tokens) is shared by the whole process, so test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
