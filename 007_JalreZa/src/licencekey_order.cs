/*
 * Holds the fields decoded from a licence key and presents them with fixed times of day and
 * non-null strings.
 */
using System;

namespace JalreZa
{
    public class licencekey_order
    {
        private DateTime p_startday;
        private DateTime p_goalday;
        private int p_days;
        private string p_PCname;
        private string p_softwarename;

        /// <summary>
        /// Builds a Japanese message. It gives the period in which the key must be entered and the
        /// number of days the licence then lasts, counting the entry day as day one, until
        /// 23:59:59.
        /// </summary>
        public string infomation
        {
            get
            {
                return (this.startday.ToString() + "～" +
                        this.goalday.ToString() +
                        "の期間内にライセンスキーを入力することにより、入力日から" +
                        days.ToString() +
                        "日後（当日を１日目、翌日を２日目数える） 23:59:59まで有効なライセンスとなります。");
            }
        }
        public int days
        {
            get
            {
                if (p_days == 0)
                {
                    p_days = 0;
                }
                return p_days;
            }
            set
            {
                this.p_days = value;
            }
        }
        /// <summary>
        /// Returns midnight of the stored date, whatever time was set.
        /// </summary>
        public DateTime startday
        {
            get
            {
                return new DateTime(this.p_startday.Year,
                                this.p_startday.Month,
                                this.p_startday.Day,
                                0,
                                0,
                                0);
            }
            set
            {
                this.p_startday = value;
            }
        }
        /// <summary>
        /// Returns 23:59:59 of the stored date, so the goal day counts in full.
        /// </summary>
        public DateTime goalday
        {
            get
            {
                return new DateTime(this.p_goalday.Year,
                                this.p_goalday.Month,
                                this.p_goalday.Day,
                                23,
                                59,
                                59);
            }
            set
            {
                this.p_goalday = value;
            }
        }
        /// <summary>
        /// A null name reads as an empty string without being stored; softwarename below stores the
        /// empty string instead.
        /// </summary>
        public string PCname
        {
            get
            {
                if (this.p_PCname == null)
                {
                    return "";
                }
                return this.p_PCname;
            }
            set
            {
                this.p_PCname = value;
            }
        }
        public string softwarename
        {
            get
            {
                if (this.p_softwarename == null)
                {
                    this.p_softwarename = "";
                }
                return this.p_softwarename;
            }
            set
            {
                this.p_softwarename = value;
            }
        }
    }
}
