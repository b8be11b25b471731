using Xunit;

namespace Cyrania.Tests
{
    public class StartUpTests
    {
        [Fact]
        public void StartShowsNoticeThenTermsThenWelcomeAndSkipsAcceptedTerms()
        {
            using (var phone = new Phone())
            {
                var first = phone.Run(Phone.ToWelcome);
                Assert.Contains("[Not Now]", first[0]);
                Assert.Contains("TermsAndConditionsActivity", first[2]);
                Assert.Contains("WelcomeActivity", first[4]);

                var second = phone.Run("dialog Not Now", "wait 1800");
                Assert.Contains("WelcomeActivity", second[2]);
            }
        }
    }
}
