using Xunit;

// The tests share Application.Current, MessagingCenter and Constant, so none runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Jaldara.Tests
{
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<ApiFixture>
    {
    }
}
