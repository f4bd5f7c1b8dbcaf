using Xunit;

namespace SmartApp.Tests
{
    [Collection("App")]
    public class StartTests
    {
        [Fact]
        public void ANewInstallShowsTheLoginPageWhoseButtonWaitsForBothFields()
        {
            using var app = new AppSession();
            app.WaitForScreen(s => s.Contains("#Username") && s.Contains("#Password") && s.Contains("#LoginButton"));
            Assert.Contains("disabled", AppSession.Line(app.Screen, "#LoginButton"));

            app.Send("type Username alice");
            app.WaitForScreen("\"alice\"");
            // A user name alone must not enable the button.
            Assert.Contains("disabled", AppSession.Line(app.Screen, "#LoginButton"));

            app.Send("type Password secret");
            app.WaitForScreen(s => !AppSession.Line(s, "#LoginButton").Contains("disabled"));
        }
    }
}
