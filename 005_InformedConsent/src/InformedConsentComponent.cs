/*
 * Runs as a pipeline component whose Compute shows the consent dialog modally and stops with a
 * ComponentException unless the dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using TraceLabSDK;

namespace InformedConsent
{
    [Component(Name = "Informed Consent", Description = "Takes the user through the IRB informed consent process step-by-step, then receives their consent before continuing.", Author = "Chris Doe", Version = "1.0")]
    public class InformedConsentComponent : BaseComponent
    {
        public InformedConsentComponent(ComponentLogger log) : base(log) { }

        public override void Compute()
        {
            using (var form = new InformedConsentForm())
            {
                // Any result other than OK, such as Cancel from closing the window, counts as
                // refusal and raises the exception.
                if (form.ShowDialog() != DialogResult.OK)
                {
                    throw new ComponentException("User has not given consent to proceed.");
                }
            }
        }
    }
}
