/*
 * Records one activity period of a given type between a start and an end time. The constructor
 * sets the public step count to zero, and all four values stay public fields that callers can
 * change.
 */
using System;
using Newtonsoft.Json;

namespace SmartApp.Model
{
    public class SignificantActivity
    {
        public DateTime StartDate;
        public DateTime EndDate;
        public int StepCounts;
        public ActivityType ActivityType;

        public SignificantActivity(ActivityType type, DateTime startDate, DateTime endDate)
        {
            this.ActivityType = type;
            this.StartDate = startDate;
            this.EndDate = endDate;
            this.StepCounts = 0;
        }
    }
}
