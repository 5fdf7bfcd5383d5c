/*
 * Holds a list of activation events and derives from it the most recent error message and the list
 * of activated features. A feature is read from an info event whose source is showlic and whose
 * message gives name, expiration and maintenance end date separated by commas.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SWLicensingActivationEventLog
{
    public class EventLog
    {
        public Event[] Events { get; set; }
        
        /// <summary>
        /// Scans every event with a case-insensitive type match. Later errors overwrite earlier
        /// ones, so the last error wins, and the result is an empty string when there is none.
        /// </summary>
        public string GetLastErrorMessage()
        {
            var errorMessage = String.Empty;
            foreach (var ev in Events)
            {
                if (String.Compare(ev.Type, "error", true) == 0)
                {                    
                    errorMessage = ev.Message;
                }
            }

            return errorMessage;
        }

        public Feature[] GetActivatedFeatures()
        {
            var result = new List<Feature>();
            foreach (var ev in Events)
            {
                if (String.Compare(ev.Type, "info", true) == 0 &&
                    String.Compare(ev.Source, "showlic", true) == 0)
                {
                    // For example, "a,b,c,d" yields a feature from a, b and c with d ignored,
                    // while "a,b" is skipped. Fields are not trimmed, so spaces after commas are
                    // kept.
                    var featureProperties = ev.Message.Split(',');
                    if (featureProperties.Length < 3)
                        continue;

                    result.Add(new Feature(featureProperties[0], featureProperties[1], featureProperties[2]));
                }
            }

            return result.ToArray();
        }
    }

    public class Event
    {
        public string TimeStamp { get; set; }
        public string ModuleName { get; set; }
        public string Type { get; set; }
        public string Source { get; set; }
        public string Message { get; set; }
    }

    public class Feature
    {
        public String Name { get; private set; }
        public String Expiration { get; private set; }
        public String MainteanceEndDate { get; private set; }


        public Feature(string name, string expiration, string maintenanceenddate)
        {
            this.Name = name;
            this.Expiration = expiration;
            this.MainteanceEndDate = maintenanceenddate;
        }
    }
}
