/*
 * Parses a semicolon-separated event log with a fixed eight-column header and turns each data row
 * into an EventItem. BuildFromLines checks the header, then for each long enough row finds or adds
 * its device, its event text and its details text. Event and details texts are stored once in the
 * shared events and details lists, and each item keeps indexes into those lists. Old and new
 * values become a display string only for "Register changed" events. The raw cells are kept so
 * GetCsv can rebuild the text, and timestamps use DataLog's parser.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace MibeNia
{
    public class EventLog
    {   
        // Filter slots, one per list column (date, UID, device name, event, details)
        public enum Indici { dateFiltering, dev, dev_cont, events, details }

        //Lists
        public List<Device> dev;
        /// <summary>
        /// Distinct event texts, compared with case mattering; EventItem.eventIndex points into
        /// this list.
        /// </summary>
        public List<string> events;
        /// <summary>
        /// Distinct details texts, compared with case mattering; EventItem.detailsIndex points into
        /// this list.
        /// </summary>
        public List<string> details;
        /// <summary>
        /// One item per accepted row, in input order.
        /// </summary>
        public List<EventItem> items;

        /// <summary>
        /// Raw cells of each input line; row 0 is the header, and blank lines stay null.
        /// </summary>
        private string[][] cells;

        private string[] csvSeparator = new string[] {";"};
		
		
        public EventLog(string csv, string lineSeparator)
        {
            // The text is split on the whole lineSeparator string with empty pieces kept, and
            // those empty pieces become null rows.
            BuildFromLines(csv.Split(new string[] {lineSeparator}, StringSplitOptions.None));
        }
		
		
        /// <summary>
        /// Rows come back in input order, each ending in "\n", with blank input lines dropped.
        /// </summary>
        public string GetCsv()
        {
            // Rebuild
            StringBuilder csv = new StringBuilder();
            for (int line = 0; line<cells.Length; line++)
            {
                if (cells[line]!=null)
                {
                    for (int col = 0; col<cells[line].Length; col++)
                    {
                        csv.Append(cells[line][col]);
                        csv.Append(";");
                    }
                    
                    csv.Remove(csv.Length-1,1); //Remove last ";"
                    csv.Append("\n");
                }
            }
            return csv.ToString();
        }
		
		
        /// <summary>
        /// Uses the same format as DataLog.ParseDataLogTimestamp and likewise returns
        /// DateTime.MinValue when parsing fails.
        /// </summary>
        public static DateTime ParseEventLogTimestamp(string timestamp)
        {
            return DataLog.ParseDataLogTimestamp(timestamp);; 
        }
		
		
        private void BuildFromLines(string[] lines)
        {
            DateTime now = DateTime.MaxValue;
            cells = new string[lines.Length][];
            
            //process header
            cells[0] = lines[0].Split(csvSeparator, StringSplitOptions.None);
            // The header must begin with these eight labels in this order; any further header
            // columns are allowed and kept in cells.
            if (!cells[0][0].Equals("Date/Time") || !cells[0][1].Equals("UID") || !cells[0][2].Equals("Name of the device") || !cells[0][3].Equals("Event") || !cells[0][4].Equals("Details") || !cells[0][5].Equals("Old value") || !cells[0][6].Equals("New value")  || !cells[0][7].Equals("Unit"))
            {
                throw new Exception("Unsupported event log format");
            }

            dev = new List<Device>();
            events = new List<string>();
            details = new List<string>();
            items = new List<EventItem>();
            
            //process log items
            for (int r = 1; r<lines.Length; r++)
            {
                if (lines[r].Length!=0)
                {
                    cells[r] = lines[r].Split(csvSeparator, StringSplitOptions.None);
                    // Rows with fewer cells than the header are still stored for GetCsv but
                    // produce no item and no device.
                    if (cells[r].Length >= cells[0].Length)
                    {
                        // Find item's argument indexes and add them if necessary
                        Device device = null;
                        int eventIndex = -1;
                        int detailsIndex = -1;
                        
                        int i;
                        // Devices match without regard to case on UID and name, while the events
                        // and details below match with case mattering.
                        for (i=0; i<dev.Count; i++)
                        {
                            if (dev[i].uid.ToLower().Equals(cells[r][1].ToLower()) && dev[i].name.ToLower().Equals(cells[r][2].ToLower()))
                            {
                                device = dev[i];
                                break;
                            }
                        }

                        // parse timestamp here to avoid doing that multiple times in a loop
                        DateTime timestamp = ParseEventLogTimestamp(cells[r][0]);
                        if (timestamp.CompareTo(now) > 0) return;
                        if (device == null) // Add device if not found						
                        {
                            device = new Device(cells[r][1], cells[r][2]);
                            // Only the first row seen for a device sets lastActivity.
                            device.lastActivity = timestamp; // Set the lastActivity to the timestamp
                            dev.Add(device);
                        }
                        
                        // Linear search keeps each event text once, and its first appearance fixes
                        // its index.
                        for (i=0; i<events.Count; i++)
                        {
                            if (events[i].Equals(cells[r][3]))
                            {
                                eventIndex = i;
                                break;
                            }
                        }
                        if (eventIndex==-1) // Add event if not found						
                        {
                            events.Add(cells[r][3]);
                            eventIndex = events.Count-1;						
                        }
                        
                        // Linear search keeps each details text once, and its first appearance
                        // fixes its index.
                        for (i=0; i<details.Count; i++)
                        {
                            if (details[i].Equals(cells[r][4]))
                            {
                                detailsIndex = i;
                                break;
                            }
                        }
                        if (detailsIndex==-1) // Add details if not found						
                        {
                            details.Add(cells[r][4]);
                            detailsIndex = details.Count-1;
                        }

                        // Add event item
                        EventItem item = new EventItem();
                        item.timestamp = timestamp;
                        item.dev = device;
                        item.eventIndex = eventIndex;
                        item.detailsIndex = detailsIndex;
                        item.visible = true;
                        // Columns 5 and 6 hold the old and new value; the unit in column 7 is not
                        // copied into the item.
                        if (cells[r][5].Length != 0 || cells[r][6].Length != 0)
                        {
                            if (events[eventIndex].Equals("Register changed"))
                            {
                                // For example, old value "5" and new value "7" give ": 5 => 7".
                                item.additionalData = ": " + cells[r][5] +  " => " + cells[r][6];
                            }
                            else
                            {
                                // Old or new values on any other event abort the whole parse, so
                                // the constructor throws.
                                throw new Exception("Unexpected additional details in event log item");
                            }
                        }
                        items.Add(item);
                    }
                }
            }
        }

        static private char decimalSep = System.Convert.ToChar(System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);


        public class EventItem : IEquatable<EventItem>
        {
            public DateTime timestamp;
            public Device dev;
            public int eventIndex;
            public int detailsIndex;
            public string additionalData;
            public bool visible;
            
            public override bool Equals(Object obj)
            {
                // An argument that is not an EventItem becomes null here and so compares unequal.
                return Equals(obj as EventItem);
            }

            public bool Equals(EventItem p)
            {
                // If parameter is null, return false.
                if (Object.ReferenceEquals (p, null)) return false;

                // Optimization for a common success case.
                if (Object.ReferenceEquals (this, p)) return true;

                // If run-time types are not exactly the same, return false.
                if (this.GetType() != p.GetType()) return false;

                // Two items are equal only if every field matches, including visible; devices are
                // compared through Device.Equals.
                return (timestamp==p.timestamp) && (dev.Equals(p.dev)) && (eventIndex==p.eventIndex) && (detailsIndex==p.detailsIndex) && (String.Equals(additionalData, p.additionalData)) && (visible==p.visible);
            }

            public override int GetHashCode()
            {
                // A hash that is the same for every item stays consistent with Equals whichever
                // fields Equals compares.
                return 0;
            }
        }
    }
}
