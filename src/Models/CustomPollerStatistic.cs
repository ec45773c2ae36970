/*
 * Carries one poll result for a custom poller assignment: a timestamp, min/avg/max rate, total, a
 * numeric raw status and a text status, exposed through display-tagged properties and serialized
 * as a data contract. Each constructor fills a different subset of these. Wherever a single rate
 * is given, min, avg and max all get that same value, and fields a constructor does not set stay
 * null.
 */
using System;
using System.Runtime.Serialization;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common.Models
{
	/// <summary>
	/// Every member uses Order = 1, so the serializer writes them alphabetically by Name rather
	/// than in field order.
	/// </summary>
	[DataContract(Name = "CustomPollerStatistic", Namespace = Constants.NameSpace)]
    [System.Serializable]
    public class CustomPollerStatistic
	{
        /// <summary>
        /// Starts as Guid.Empty; no constructor sets it, so callers assign it through the property.
        /// </summary>
        [DataMember(Name = "CustomPollerAssignmentID", Order = 1)]
        private Guid customPollerAssignmentID = new Guid();

        [DataMember(Name = "Archive", Order = 1)]
        private byte archive;

        /// <summary>
        /// new DateTime() is DateTime.MinValue; every constructor except the parameterless one
        /// overwrites it.
        /// </summary>
        [DataMember(Name = "DateTime", Order = 1)]
        private DateTime dateTime = new DateTime();

        [DataMember(Name = "MinRate", Order = 1)]
        private float? minRate;

        [DataMember(Name = "AvgRate", Order = 1)]
        private float? avgRate;

        [DataMember(Name = "MaxRate", Order = 1)]
        private float? maxRate;

        [DataMember(Name = "Total", Order = 1)]
        private float? total;

        [DataMember(Name = "RawStatus", Order = 1)]
        private float? rawStatus;

        [DataMember(Name = "Status", Order = 1)]
        private string status;

        [DataMember(Name = "RowID", Order = 1)]
        private string rowId;

        public CustomPollerStatistic()
        { }

        #region Public constructors

        public CustomPollerStatistic(DateTime dateTime, float rate, float? total, float rawStatus, string status)
        {
            this.dateTime = dateTime;
            // One sample has no spread: a rate of 12.5 gives MinRate = AvgRate = MaxRate = 12.5.
            maxRate = avgRate = minRate = rate;
            this.total = total;
            this.rawStatus = rawStatus;
            this.status = status;
        }

        /// <summary>
        /// Same as the five-argument form, but the raw and text status are derived from the rate
        /// instead of passed in.
        /// </summary>
        public CustomPollerStatistic(DateTime dateTime, float rate, float? total)
        {
            this.dateTime = dateTime;
            maxRate = avgRate = minRate = rate;
            this.total = total;
            // RawStatus mirrors the rate and Status is its current-culture text, so 3.5 becomes
            // "3.5" or "3,5" depending on culture.
            this.RawStatus = rate;
            this.status = rate.ToString();
        }

        public CustomPollerStatistic(DateTime dateTime, string status)
        {
            this.dateTime = dateTime;
            this.status = status;
            float statusAsFloat;
            // Only a finite parsed number becomes RawStatus: "42.5" gives 42.5, while "up", or
            // text that parses to NaN or infinity, leaves it null. The rates stay null either way,
            // and parsing follows the current culture.
            if (float.TryParse(status, out statusAsFloat) && !float.IsInfinity(statusAsFloat) &&
                !float.IsNaN(statusAsFloat))
            {
                RawStatus = statusAsFloat;
            }
        }

        public CustomPollerStatistic(DateTime dateTime, float rate)
        {
            this.dateTime = dateTime;
            maxRate = avgRate = minRate = rate;
            RawStatus = rate;
            status = rate.ToString();
        }

        public CustomPollerStatistic(DateTime dateTime, float rawStatus, string status)
        {
            this.dateTime = dateTime;
            // A NaN or infinite value leaves the rates and RawStatus null while Status is still
            // stored, so a non-numeric reading keeps only its text.
            if (!float.IsNaN(rawStatus) && !float.IsInfinity(rawStatus))
            {
                maxRate = avgRate = minRate = rawStatus;
                this.rawStatus = rawStatus;
            }
            this.status = status;
        }

        #endregion

        public Guid CustomPollerAssignmentID
        {
            get { return customPollerAssignmentID; }
            set { customPollerAssignmentID = value; }
        }

        [NetworkObjectDisplay(Caption = "Archive")]
        public byte Archive
        {
            get { return archive; }
            set { archive = value; }
        }

        [NetworkObjectDisplay(Caption = "DateTime")]
        public DateTime DateTime
        {
            get { return dateTime; }
            set { dateTime = value; }
        }

        [NetworkObjectDisplay(Caption = "MinRate")]
        public float? MinRate
        {
            get { return minRate; }
            set { minRate = value; }
        }

        [NetworkObjectDisplay(Caption = "AvgRate")]
        public float? AvgRate
        {
            get { return avgRate; }
            set { avgRate = value; }
        }

        [NetworkObjectDisplay(Caption = "MaxRate")]
        public float? MaxRate
        {
            get { return maxRate; }
            set { maxRate = value; }
        }

        [NetworkObjectDisplay(Caption = "Total")]
        public float? Total
        {
            get { return total; }
            set { total = value; }
        }

        [NetworkObjectDisplay(Caption = "RawStatus")]
        public float? RawStatus
        {
            get { return rawStatus; }
            set { rawStatus = value; }
        }

        [NetworkObjectDisplay(Caption = "Status")]
        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        [NetworkObjectDisplay(Caption = "RowID")]
        public string RowID
        {
            get { return rowId; }
            set { rowId = value; }
        }
    }
}
