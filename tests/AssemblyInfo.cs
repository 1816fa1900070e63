using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

// The program keeps its state in static classes (CSysMess, UsbDataSend) and talks to one stand-in
// amplifier, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("Tests.SenderTestsFirst", "Tests")]

namespace Tests
{
    /// <summary>
    /// ProtocolTests start and stop the one static UsbDataSend themselves, which would stop the main
    /// window's sender: they (and DevOptTests) run before AppHost starts the program.
    /// </summary>
    public class SenderTestsFirst : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            return collections.OrderBy(c => c.DisplayName.EndsWith(".ProtocolTests") || c.DisplayName.EndsWith(".DevOptTests") ? 0 : 1)
                .ThenBy(c => c.DisplayName);
        }
    }
}
