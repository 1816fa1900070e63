using Xunit;

// The program keeps its state in static classes (CSysMess, UsbDataSend) and talks to one stand-in
// amplifier, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
