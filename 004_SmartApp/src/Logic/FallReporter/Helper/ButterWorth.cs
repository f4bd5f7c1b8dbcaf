/*
 * Second-order recursive filter applied one sample at a time: each call scales the input by 1/GAIN
 * and combines it with the two previous scaled inputs and the two previous outputs. The filter
 * type picks the gain and the sign of the middle input term, giving input weights 1, −2, 1 for
 * high-pass and 1, 2, 1 for low-pass. Any SensorSpeed not listed in the switch throws.
 */
using System;
using Xamarin.Essentials;

namespace SmartApp.Logic.FallReporter.Helper
{
    public class ButterWorth
    {
        double x;
        double x_prev=0;
        double x_prevprev=0;
        public double y=0;
        double y_prev=0;
        double y_prevprev=0;
        double GAIN;
        FilterType filterType;

        double C1;
        double C2;

        public ButterWorth(FilterType filterType) : this(SensorSpeed.Default, filterType)
        {
        }

        public ButterWorth(SensorSpeed sensorSpeed, FilterType filterType)
        {
            switch (sensorSpeed)
            {
                case SensorSpeed.Fastest:
                    this.GAIN = filterType == FilterType.HighPass ? 1.022463023 : 4143.204922;
                    this.C1 = -0.9565436765;
                    this.C2 = 1.9555782403;
                    break;
                case SensorSpeed.UI:
                    this.GAIN = filterType == FilterType.HighPass ? 1.022463023 : 4143.204922;
                    this.C1 = -0.9565436765;
                    this.C2 = 1.9555782403;
                    break;
                case SensorSpeed.Game:
                    this.GAIN = filterType == FilterType.HighPass ? 1.022463023 : 4143.204922;
                    this.C1 = -0.9565436765;
                    this.C2 = 1.9555782403;
                    break;
                case SensorSpeed.Default:
                    this.GAIN = filterType == FilterType.HighPass ? 1.022463023 : 4143.204922;
                    this.C1 = -0.9565436765;
                    this.C2 = 1.9555782403;
                    break;
                default:
                    throw new Exception("Unsupported SensorSpeed");
            }
            this.filterType = filterType;
        }

        /// <summary>
        /// Example, high-pass from empty history: process(1.022463023) returns 1, then the same
        /// input again gives 0 − 2 + 1 + 0 + 1.9555782403 = 0.9555782403.
        /// </summary>
        public double process(double x)
        {
            this.x = x / GAIN;
            y = 1.0 * x_prevprev + (-2.0 * x_prev) * (filterType == FilterType.HighPass ? 1 : -1) + 1.0 * this.x + (C1 * y_prevprev) + (C2 * y_prev);
            // History shifts only after the output is computed, so the prev fields hold the last
            // two scaled inputs and outputs for the next call.
            y_prevprev = y_prev;
            y_prev = y;
            x_prevprev = x_prev;
            x_prev = this.x;
            return y;
        }

        public enum FilterType
        {
            HighPass,
            LowPass
        }
    }
}
