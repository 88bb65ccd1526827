/*
 * Drives the consent dialog from inside Compute's modal loop and checks the section titles seen
 * and the result of each answer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using InformedConsent;
using TraceLabSDK;
using Xunit;

namespace Tests
{
    public class InformedConsentTests
    {
        /// <summary>
        /// Read once from a new model. The expected sequence uses the second-to-last title, so at
        /// least two sections are needed.
        /// </summary>
        private static readonly List<string> Titles = new InformedConsentModel().Sections.Select(s => s.Title).ToList();

        /// <summary>
        /// Runs the component while a timer, ticking inside the dialog's loop, reads the open form and
        /// presses one button a tick as a user would: Next to the end, Back once, Next, then the answer.
        /// </summary>
        private static List<string> ComputeAnswering(string answer)
        {
            var seen = new List<string>();
            bool wentBack = false;
            int ticks = 0;
            // A Windows Forms timer ticks on the thread running the dialog's message loop, so it
            // can read and click the form while Compute is blocked.
            using (var timer = new Timer { Interval = 20 })
            {
                timer.Tick += (sender, e) =>
                {
                    var form = Application.OpenForms.OfType<InformedConsentForm>().FirstOrDefault(f => f.Visible);
                    // Ticks before the form is shown, or after it closes, do nothing.
                    if (form == null) return;
                    // After 200 ticks the form is closed, which counts as a refusal, so a stuck
                    // test ends instead of hanging.
                    if (++ticks > 200) { form.Close(); return; }
                    var controls = Descendants(form).ToList();
                    Button ButtonNamed(string text) => controls.OfType<Button>().Single(b => b.Text == text);
                    // The form's only Label is its title.
                    seen.Add(controls.OfType<Label>().Single().Text);
                    var next = ButtonNamed("Next");
                    // With titles A, B, C, the clicks go Next on A, Next on B, Back on C, Next on
                    // B, then the answer on C, so seen is A, B, C, B, C.
                    var button = next.Enabled ? next : wentBack ? ButtonNamed(answer) : ButtonNamed("Back");
                    wentBack |= button.Text == "Back";
                    button.PerformClick();
                };
                timer.Start();
                new InformedConsentComponent(new ComponentLogger()).Compute();
            }
            return seen;
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        [Fact]
        public void ConsentAfterReadingEverySectionLetsTheRunGoOn()
        {
            var seen = ComputeAnswering("I consent");

            Assert.Equal(Titles.Concat(new[] { Titles[Titles.Count - 2], Titles.Last() }), seen);
        }

        [Fact]
        public void RefusalStopsTheRun()
        {
            var error = Assert.Throws<ComponentException>(() => ComputeAnswering("I do not consent"));

            Assert.Equal("User has not given consent to proceed.", error.Message);
        }
    }
}
