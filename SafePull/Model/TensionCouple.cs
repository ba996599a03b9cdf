using System;


namespace SafePull.Model
{
    /// <summary>
    /// Pair of step and cumulative tension that cannot change after construction. Raw values are
    /// kept, and rounding happens on read.
    /// </summary>
    public class TensionCouple
    {
        private float _step;
        private float _cumulative;

        /// <summary>
        /// couple of step and cumulative tensions
        /// </summary>
        /// <param name="step">step tension</param>
        /// <param name="cumulative">cumulative tension</param>
        public TensionCouple(float step, float cumulative)
        {
            _step = step;
            _cumulative = cumulative;
        }
        /// <summary>
        /// step tension rounded to 2 decimal places
        /// </summary>
        public float StepTension
        {
            get
            {
                // Example: 12.3456 reads as 12.35. The stored value keeps full precision.
                return (float) Math.Round(_step, 2);
            }
        }
        /// <summary>
        /// cumulative tension rounded to 2 decimal places
        /// </summary>
        public float CumulativeTension
        {
            get
            {
                return (float) Math.Round(_cumulative, 2);
            }
        }

        
    }
}
