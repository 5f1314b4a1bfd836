/*
 * Describes one comic subscription, with its id, names, links, window size, start data and the
 * weekdays it appears on, and converts it to and from XML attributes. The weekdays are kept as
 * seven private flags and are exchanged as a seven-character string of 1s and 0s through SetDays
 * and GetDays. The XML days attribute and Clone both use that string. Equality compares only
 * SubscriptionID, and the nested comparer sorts by name.
 */
namespace ComicTray.Data
{
	using ComicTray.Utility;
	using System;
	using System.Xml;

    public class SubscriptionInstance : ICloneable
    {
        /// <summary>
        /// SubscriptionID is what Equals compares and what the XML id attribute carries.
        /// </summary>
        public int SubscriptionID = 0;
        public string SubscriptionName = "";
        public string ShortName = "";
        public string SubscriptionURL = "";
        public string PreviewURL = "";
        public string LogoURL = "";
        public string ForumURL = "";
        public string StoreURL = "";
        public string DonateURL = "";
        /// <summary>
        /// Zero means unset; SetElementAttributes writes width and height only when they are above
        /// zero.
        /// </summary>
        public int WindowWidth = 0;
        public int WindowHeight = 0;

        public DateTime DateComicStarted = DateTime.MinValue;
        /// <summary>
        /// Stored under the yearDiff attribute and written only when above zero.
        /// </summary>
        public int DateDiff = 0;

        /// <summary>
        /// Written as status new and read back only from that exact value.
        /// </summary>
        public bool IsNew = false;

        /// <summary>
        /// One flag for each weekday, set only through SetDays and read through DayIncluded and
        /// GetDays.
        /// </summary>
        private bool Monday = false;
        private bool Tuesday = false;
        private bool Wednesday = false;
        private bool Thursday = false;
        private bool Friday = false;
        private bool Saturday = false;
        private bool Sunday = false;

        public SubscriptionInstance()
        {
        }

        public bool DayIncluded(DayOfWeek day)
        {
            // A day whose flag is off breaks out of the switch and reaches the final false.
            switch (day)
            {
                case DayOfWeek.Monday:
                    if (this.Monday) return true;
                    break;
                case DayOfWeek.Tuesday:
                    if (this.Tuesday) return true;
                    break;
                case DayOfWeek.Wednesday:
                    if (this.Wednesday) return true;
                    break;
                case DayOfWeek.Thursday:
                    if (this.Thursday) return true;
                    break;
                case DayOfWeek.Friday:
                    if (this.Friday) return true;
                    break;
                case DayOfWeek.Saturday:
                    if (this.Saturday) return true;
                    break;
                case DayOfWeek.Sunday:
                    if (this.Sunday) return true;
                    break;
            }
            return false;
        }

        public void SetDays(string dayString)
        {
            // Concatenating with an empty string turns null into an empty string, which sets no
            // days.
            dayString = "" + dayString;

            // Position 0 is Monday and position 6 is Sunday, so 1010100 turns on Monday, Wednesday
            // and Friday. Only a 1 turns a flag on: other characters, and positions past the end,
            // leave flags as they were, so a short string never clears a day.
            if (dayString.Length > 0 && dayString[0] == '1') Monday = true;
            if (dayString.Length > 1 && dayString[1] == '1') Tuesday = true;
            if (dayString.Length > 2 && dayString[2] == '1') Wednesday = true;
            if (dayString.Length > 3 && dayString[3] == '1') Thursday = true;
            if (dayString.Length > 4 && dayString[4] == '1') Friday = true;
            if (dayString.Length > 5 && dayString[5] == '1') Saturday = true;
            if (dayString.Length > 6 && dayString[6] == '1') Sunday = true;
        }

        public string GetDays()
        {
            // Always seven characters, in the same Monday-first order SetDays reads, so calling
            // GetDays on one instance and SetDays on a fresh one copies the days.
            string result = "";
            result += this.Monday ? "1" : "0";
            result += this.Tuesday ? "1" : "0";
            result += this.Wednesday ? "1" : "0";
            result += this.Thursday ? "1" : "0";
            result += this.Friday ? "1" : "0";
            result += this.Saturday ? "1" : "0";
            result += this.Sunday ? "1" : "0";
            return result;
        }

        public void SetElementAttributes(XmlElement subscriptionElement)
        {
            // The first ten attributes, including id and days, are always written, even when
            // empty. The rest are written only when set, so CreateFromNode finds them absent and
            // keeps its defaults.
            subscriptionElement.SetAttribute("name", this.SubscriptionName);
            subscriptionElement.SetAttribute("shortname", this.ShortName);
            subscriptionElement.SetAttribute("id", this.SubscriptionID.ToString());
            subscriptionElement.SetAttribute("url", this.SubscriptionURL);
            subscriptionElement.SetAttribute("preview", this.PreviewURL);
            subscriptionElement.SetAttribute("logo", this.LogoURL);
            subscriptionElement.SetAttribute("days", this.GetDays());
            subscriptionElement.SetAttribute("forum", this.ForumURL);
            subscriptionElement.SetAttribute("store", this.StoreURL);
            subscriptionElement.SetAttribute("donate", this.DonateURL);
            if (this.WindowWidth > 0)
                subscriptionElement.SetAttribute("width", this.WindowWidth.ToString());
            if (this.WindowHeight > 0)
                subscriptionElement.SetAttribute("height", this.WindowHeight.ToString());
            if (this.DateComicStarted > DateTime.MinValue)
                subscriptionElement.SetAttribute("started", this.DateComicStarted.ToShortDateString());
            if (this.DateDiff > 0)
                subscriptionElement.SetAttribute("yearDiff", this.DateDiff.ToString());
            if (this.IsNew)
                subscriptionElement.SetAttribute("status", "new");
        }

        public static SubscriptionInstance CreateFromNode(XmlNode subscriptionNode)
        {
            SubscriptionInstance subscription = new SubscriptionInstance();
            // name and shortname are required: a missing one throws out of this method rather than
            // returning null.
            subscription.SubscriptionName = subscriptionNode.Attributes["name"].Value;
            subscription.ShortName = subscriptionNode.Attributes["shortname"].Value;
            if (subscriptionNode.Attributes["url"] != null)
                subscription.SubscriptionURL = subscriptionNode.Attributes["url"].Value;
            if (subscriptionNode.Attributes["preview"] != null)
                subscription.PreviewURL = subscriptionNode.Attributes["preview"].Value;
            if (subscriptionNode.Attributes["logo"] != null)
                subscription.LogoURL = subscriptionNode.Attributes["logo"].Value;
            if (subscriptionNode.Attributes["forum"] != null)
                subscription.ForumURL = subscriptionNode.Attributes["forum"].Value;
            if (subscriptionNode.Attributes["store"] != null)
                subscription.StoreURL = subscriptionNode.Attributes["store"].Value;
            if (subscriptionNode.Attributes["donate"] != null)
                subscription.DonateURL = subscriptionNode.Attributes["donate"].Value;
            if (subscriptionNode.Attributes["width"] != null)
                subscription.WindowWidth = int.Parse(subscriptionNode.Attributes["width"].Value);
            if (subscriptionNode.Attributes["height"] != null)
                subscription.WindowHeight = int.Parse(subscriptionNode.Attributes["height"].Value);
            try
            {
                // A missing "started" attribute, as SetElementAttributes writes for MinValue,
                // keeps the default.
                if (subscriptionNode.Attributes["started"] != null)
                    subscription.DateComicStarted = DateTime.Parse(subscriptionNode.Attributes["started"].Value);
            }
            catch (FormatException fe)
            {
                ErrorLog.Log("Error while parsing start date " + subscriptionNode.Attributes["started"], fe);
            }
            try
            {
                if (subscriptionNode.Attributes["yearDiff"] != null)
                    subscription.DateDiff = int.Parse(subscriptionNode.Attributes["yearDiff"].Value);
            }
            catch (FormatException fe)
            {
                ErrorLog.Log("Error while parsing year diff" + subscriptionNode.Attributes["yearDiff"], fe);
            }
            if (subscriptionNode.Attributes["days"] != null)
            {
                // Without a days attribute, all seven flags stay off.
                subscription.SetDays(subscriptionNode.Attributes["days"].Value);
            }
            if (subscriptionNode.Attributes["status"] != null)
            {
                if (subscriptionNode.Attributes["status"].Value == "new")
                    subscription.IsNew = true;
            }

            try
            {
                // The id is read last; a non-integer id is logged and null is returned, discarding
                // every field read above.
                subscription.SubscriptionID = int.Parse(subscriptionNode.Attributes["id"].Value);
                return subscription;
            }
            catch (FormatException fe)
            {
                ErrorLog.Log("Unable to retrieve valid subscription id:" + subscriptionNode.Attributes["id"], fe);
                return null;
            }
        }

        public virtual Object Clone()
        {
            // Builds a separate instance field by field. The days are copied through GetDays and
            // SetDays, which reproduces them exactly because the new instance starts with every
            // flag off.
            SubscriptionInstance s = new SubscriptionInstance();
            s.SubscriptionID = this.SubscriptionID;
            s.SubscriptionName = this.SubscriptionName;
            s.ShortName = this.ShortName;
            s.SubscriptionURL = this.SubscriptionURL;
            s.PreviewURL = this.PreviewURL;
            s.LogoURL = this.LogoURL;
            s.ForumURL = this.ForumURL;
            s.StoreURL = this.StoreURL;
            s.DonateURL = this.DonateURL;
            s.WindowWidth = this.WindowWidth;
            s.WindowHeight = this.WindowHeight;
            s.DateComicStarted = this.DateComicStarted;
            s.DateDiff = this.DateDiff;
            s.IsNew = this.IsNew;
            s.SetDays(this.GetDays());
            return s;
        }

        public override bool Equals (object obj)
        {
            if (obj is SubscriptionInstance)
            {
                SubscriptionInstance s = (SubscriptionInstance) obj;
                // Two subscriptions are equal when their ids match, whatever their other fields.
                if (s.SubscriptionID == this.SubscriptionID)
                    return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Orders subscriptions by SubscriptionName using culture-sensitive string.CompareTo; if
        /// either argument is not a SubscriptionInstance, the two compare as equal.
        /// </summary>
        public class SubscriptionNameComparer : System.Collections.IComparer
        {
            public int Compare(object s1, object s2)
            {
                if (s1 is SubscriptionInstance && s2 is SubscriptionInstance)
                {
                    SubscriptionInstance d1 = (SubscriptionInstance)s1;
                    SubscriptionInstance d2 = (SubscriptionInstance)s2;
                    return d1.SubscriptionName.CompareTo(d2.SubscriptionName);
                }
                return 0;
            }
        }
    }
}
