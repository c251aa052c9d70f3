/*
 * Checks three things on the main form: F1 help hands the feedback address to the shell, each
 * marketing browser control carries its web address and a local fallback file, and a navigation
 * error is cancelled and passed on through the control's NavigateError event. The third test feeds
 * the error to the control's COM event sink by hand rather than loading a page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FragmentationAnalyzer.Tests
{
    public class HelpAndMarketingTests
    {
        [Fact]
        public void F1AsksTheShellToOpenTheFeedbackAddress()
        {
            Ui.Run(form =>
            {
                // Mono 6.8 never hands a URL on to xdg-open (see README), and this machine has no
                // browser, so the shell's refusal shows that the address was handed to it.
                Assert.Throws<Win32Exception>(() => Ui.Raise(form, "HelpRequested", new HelpEventArgs(Point.Empty)));
            });
        }

        [Fact]
        public void EachMarketingPageHasItsAddressAndALocalFallback()
        {
            Ui.Run(form =>
            {
                var pages = new[] { "MarketingPage1", "MarketingPage2", "MarketingPage3", "MarketingBanner" };
                var urls = new[] { Constants.LandingPageURL_1, Constants.LandingPageURL_2, Constants.LandingPageURL_3, Constants.LandingPageURL_banner };
                var fallbacks = new[] { Constants.LandingPageBackupPath_1, Constants.LandingPageBackupPath_2, Constants.LandingPageBackupPath_3,
                    Constants.LandingPageBackupPath_Banner };
                for (int i = 0; i < pages.Length; i++)
                {
                    var page = Ui.Get<WebBrowser2>(form, pages[i]);
                    Assert.Equal(urls[i], page.InitialURL);
                    // The fallback is the startup folder joined to the relative path in Constants,
                    // so the File.Exists check shows that each fallback page ships with the build
                    // output.
                    Assert.Equal(Application.StartupPath + fallbacks[i], page.FallBackURL);
                    Assert.True(File.Exists(page.FallBackURL), page.FallBackURL);
                }
            });
        }

        [Fact]
        public void ANavigationErrorIsCancelledAndReported()
        {
            Ui.Run(form =>
            {
                var page = Ui.Get<WebBrowser2>(form, "MarketingPage1");
                WebBrowserNavigateErrorEventArgs reported = null;
                page.NavigateError += (s, e) => reported = e;
                // The nested event helper is not public, so reflection builds it with the page as
                // its one constructor argument, searching public and non-public constructors
                // alike; cast to DWebBrowserEvents2, it lets the test raise NavigateError as the
                // browser would.
                var sink = (DWebBrowserEvents2)Activator.CreateInstance(typeof(WebBrowser2).GetNestedType("WebBrowser2EventHelper", BindingFlags.NonPublic),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { page }, null);
                // The COM signature takes these by reference as objects, so the 404 goes in boxed
                // and must come back out as the event's StatusCode.
                object url = Constants.LandingPageURL_1, frame = "", status = 404;
                bool cancel = false;
                sink.NavigateError(null, ref url, ref frame, ref status, ref cancel);
                // The helper must set cancel through the ref argument; false here would mean the
                // error page was left to show.
                Assert.True(cancel);
                Assert.Equal(Constants.LandingPageURL_1, reported.Url);
                Assert.Equal(404, reported.StatusCode);
            });
        }
    }
}
