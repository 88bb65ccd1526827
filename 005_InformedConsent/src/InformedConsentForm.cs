using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace InformedConsent
{
    /// <summary>
    /// Shows the consent sections one at a time, with Back and Next. On the last section the user
    /// consents, which closes the dialog with OK, or refuses; closing the window is a refusal too.
    /// </summary>
    public class InformedConsentForm : Form
    {
        // The model builds new sections on every read, so they are read once.
        private readonly InformedConsentModel.Section[] sections = new InformedConsentModel().Sections.ToArray();
        private readonly Label title = new Label { Dock = DockStyle.Top, Height = 48, Font = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold) };
        private readonly TextBox body = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, TabStop = false, ScrollBars = ScrollBars.Vertical };
        private readonly Button back = new Button { Text = "Back", AutoSize = true };
        private readonly Button next = new Button { Text = "Next", AutoSize = true };
        private readonly Button consent = new Button { Text = "I consent", DialogResult = DialogResult.OK, AutoSize = true };
        private readonly Button refuse = new Button { Text = "I do not consent", DialogResult = DialogResult.Cancel, AutoSize = true };
        private int index;

        public InformedConsentForm()
        {
            Text = "Informed Consent";
            ClientSize = new Size(640, 400);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { consent, refuse, next, back });
            Controls.AddRange(new Control[] { body, title, buttons });
            back.Click += (sender, e) => ShowSection(index - 1);
            next.Click += (sender, e) => ShowSection(index + 1);
            ShowSection(0);
        }

        private void ShowSection(int section)
        {
            index = section;
            title.Text = sections[index].Title;
            body.Text = sections[index].Body;
            back.Enabled = index > 0;
            next.Enabled = index < sections.Length - 1;
            consent.Enabled = refuse.Enabled = !next.Enabled;
        }
    }
}
