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
            Assert.Contains("disabled", Line(app.Screen, "#LoginButton"));

            app.Send("type Username alice");
            app.WaitForScreen("\"alice\"");
            Assert.Contains("disabled", Line(app.Screen, "#LoginButton"));

            app.Send("type Password secret");
            app.WaitForScreen(s => !Line(s, "#LoginButton").Contains("disabled"));
        }

        /// <summary>The screen's line of the element with that x:Name.</summary>
        public static string Line(string screen, string name)
        {
            foreach (var line in screen.Split('\n'))
            {
                if (line.Contains(name + " ") || line.EndsWith(name))
                {
                    return line;
                }
            }
            return "";
        }
    }
}
