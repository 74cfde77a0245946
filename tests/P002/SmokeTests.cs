using Xunit;
namespace Tests.P002
{
    public class SmokeTests
    {
        [Fact]
        public void Loads() { Assert.NotNull(typeof(TalriTro.PRIROTEC_ConfigAction)); }
    }
}
