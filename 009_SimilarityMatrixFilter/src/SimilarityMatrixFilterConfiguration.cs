/*
 * Holds the filter threshold, which starts at 0.1 and may only be set within 0.0 to 1.0.
 */
using System;
using System.ComponentModel;

namespace SimilarityMatrixFilter
{
    public class SimilarityMatrixFilterConfiguration
    {
        private double threshold = 0.1;

        [DisplayName("Threshold")]
        [Description("Will filter out links with a score below this value.")]
        [DefaultValue(0.1)]
        public double Threshold
        {
            get { return threshold; }
            set
            {
                // Both bounds are inclusive: 0.0 and 1.0 are accepted, while -0.1 or 1.5 throw and
                // the previous value stays in place.
                if(value < 0.0 || value > 1.0)
                {
                    throw new ArgumentException("Threshold must be between 0.0 and 1.0.");
                }

                threshold = value;
            }
        }
    }
}
