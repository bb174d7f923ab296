/*
 * Parses a semicolon-separated data log and keeps every line's cells for later export and point
 * extraction. The first three lines must be a unit row, an OID row and a name row. All three
 * constructors go through BuildFromLines, which checks that header, turns each column that has a
 * unit into a DataLogVar and collects the distinct devices seen in the data rows. GetNextPoint
 * walks the stored rows for one device and variable and returns ZedGraph points, using a
 * NextPointData held by the caller as a cursor across calls. GetCsv joins the stored cells back
 * together with ";" and "\n".
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using ZedGraph;

namespace MibeNia
{
    public class DataLog
    {
        /// <summary>
        /// Cells of each input line as split; rows 0 to 2 are the header, and blank input lines
        /// stay null so GetCsv and GetNextPoint skip them.
        /// </summary>
        private string[][] cells;
        private string[] csvSeparator = new string[] {";"};
		
        /// <summary>
        /// One entry per column whose unit cell is non-empty, holding the column index that
        /// GetNextPoint reads values from.
        /// </summary>
        public List<DataLogVar> var;
        /// <summary>
        /// Distinct devices found in data rows, matched without regard to case on both UID and
        /// name.
        /// </summary>
        public List<Device> dev;

        /// <summary>
        /// The text is split on the whole lineSeparator string with empty pieces kept, and those
        /// empty pieces become null rows.
        /// </summary>
        public DataLog(string csv, string lineSeparator)
        {
            BuildFromLines(csv.Split(new string[] {lineSeparator}, StringSplitOptions.None));
        }

        public DataLog(string filepath)
        {
            BuildFromLines(File.ReadAllLines(filepath));
        }

        public DataLog(string[] lines)
        {
            BuildFromLines(lines);
        }
		
		
        /// <summary>
        /// Reads three slash-separated numbers as year, month and day, then after a space three
        /// colon-separated numbers as hours, minutes and seconds. Missing parts, non-numeric text
        /// or out-of-range values give DateTime.MinValue instead of an exception, so callers must
        /// treat MinValue as unparsable.
        /// </summary>
        public static DateTime ParseDataLogTimestamp(string timestamp)
        {
            try
            {
                // RemoveEmptyEntries lets more than one space separate the date from the time.
                string[] split = timestamp.Split(new string[] {" "}, StringSplitOptions.RemoveEmptyEntries);
                string[] dateComponents = split[0].Split(new char[]{'/'});
                string[] timeComponents = split[1].Split(new char[]{':'});
                return new DateTime(Int32.Parse(dateComponents[0]), Int32.Parse(dateComponents[1]), Int32.Parse(dateComponents[2]), Int32.Parse(timeComponents[0]), Int32.Parse(timeComponents[1]), Int32.Parse(timeComponents[2]));
            }
            catch (Exception)
            {
                return DateTime.MinValue;
            }
        }
		
		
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
                    
                    // Split always yields at least one cell, so every non-null row has appended at
                    // least one ";" to remove here.
                    csv.Remove(csv.Length-1,1); //Remove last ";"
                    csv.Append("\n");
                }
            }
            return csv.ToString();
        }
		
		
        private void BuildFromLines(string[] lines)
        {
            cells = new string[lines.Length][];

            //get header columns
            string[] units = lines[0].Split(csvSeparator, StringSplitOptions.None);
            string[] oids = lines[1].Split(csvSeparator, StringSplitOptions.None);
            string[] names = lines[2].Split(csvSeparator, StringSplitOptions.None);

            // verify header
            if (units[0].Length !=0 || units[1].Length !=0 || units[2].Length !=0 || units[3].Length !=0 || oids[0].Length!=0 || oids[1].Length!=0 || oids[2].Length!=0 || !names[0].Equals("Date/Time") || !names[1].Equals("UID") || !names[2].Equals("Name of the device"))
            {
                // Thrown when any of unit columns 0 to 3 or OID columns 0 to 2 is non-empty, or
                // when the first three names differ from the fixed Date/Time, UID and device-name
                // labels.
                throw new Exception("Invalid datalog");
            }
            
            // parse variables	
            var = new List<DataLogVar>();	            
            dev = new List<Device>();
            for (int i = 0; i<units.Length; i++)
            {
                // Unit columns 0 to 3 must be empty, so variables can only start at column 4 or
                // later.
                if (units[i].Length!=0)
                {
                    DataLogVar newVar = new DataLogVar();
                    newVar.col = i;
                    newVar.name = names[i];
                    newVar.oid = oids[i];
                    newVar.unit = units[i];
                    var.Add(newVar);
                }
            }
            
            cells[0] = units;
            cells[1] = oids;
            cells[2] = names;
            
            //parse data
            for (int r = 3; r<lines.Length; r++)
            {
                if (lines[r].Length!=0)
                {
                    cells[r] = lines[r].Split(csvSeparator, StringSplitOptions.None);
                    // Rows shorter than the unit row are still stored for GetCsv but never
                    // register a device.
                    if (cells[r].Length >= units.Length)
                    {
                        Device device = null;
                        for (int i=0; i<dev.Count; i++)
                        {
                            if (dev[i].uid.ToLower().Equals(cells[r][1].ToLower()) && dev[i].name.ToLower().Equals(cells[r][2].ToLower()))
                            {
                                device = dev[i];
                                break;
                            }
                        }
                        
                        if (device==null) { // Add device if not found						
                            device = new Device(cells[r][1], cells[r][2]);
                            // Only the first row seen for a device sets lastActivity; later rows
                            // for the same device leave it unchanged.
                            device.lastActivity = ParseDataLogTimestamp(cells[r][0]); // Set the lastActivity to the timestamp
                            dev.Add(device);
                        }
                    }
                }
            }
        }


        // Searches in the datalog for the next graph point belonging to device 'dev' and variable 'var'
        // starting from the line indicated in 'nextPointData'
        public PointPair GetNextPoint(ref NextPointData nextPointData, Device dev, DataLogVar var)
        {
            // Rows 0 to 2 are the header, so a fresh cursor with lineIndex 0 starts at the first
            // data row.
            if (nextPointData.lineIndex < 3)
            {
                nextPointData.lineIndex = 3;
            }
            for (; nextPointData.lineIndex<cells.Length; nextPointData.lineIndex++)
            {
                int row = nextPointData.lineIndex;
                // The length check skips rows too short to hold this variable's column.
                if (cells[row]!=null && cells[row].Length > var.col && dev.uid.ToLower().Equals(cells[row][1].ToLower()) && dev.name.ToLower().Equals(cells[row][2].ToLower()))
                {
                    DateTime time = ParseDataLogTimestamp(cells[row][0]);       
                    // previousTimestamp starts at DateTime.MaxValue, so the first matching row is
                    // always accepted. After that, a row is accepted only if its time is not later
                    // than the last point returned. For example, matching rows at 10:05, 10:00 and
                    // 10:10 yield two points, then the search stops.
                    if (time.CompareTo(nextPointData.previousTimestamp)>0) // Stop search if timestamp is later than the previous point
                    {
                        //Stop search
                        nextPointData.lineIndex = cells.Length;
                        // With lineIndex set to the end, every later call using this cursor
                        // returns null at once.
                        return null;
                    }
                    else // Found point
                    {   
                        // prepare for next call
                        nextPointData.previousTimestamp = time;   
                        
                        //calculate point Y value
                        double y;
                        // "--" marks a missing value and is plotted as 0.
                        if (cells[row][var.col].Equals("--"))
                        {
                            y=0.0;
                        }
                        else
                        {
                            // Both '.' and ',' are mapped to the current culture's decimal
                            // separator, so "3.5" and "3,5" both parse as 3.5.
                            y = Double.Parse(cells[row][var.col].Replace('.', decimalSep).Replace(',', decimalSep));
                        }
                        
                        //prepare for next iteration
                        nextPointData.lineIndex = row+1;
                        
                        // X is the timestamp converted to ZedGraph's XDate number.
                        return new PointPair(XDate.DateTimeToXLDate(time), y);
                    }
                }
            }
            return null;
        }
		
        /// <summary>
        /// Taken once, from the culture of the thread that first uses this class.
        /// </summary>
        static private char decimalSep = System.Convert.ToChar(System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);

        /// <summary>
        /// Cursor carried between GetNextPoint calls: reuse the same instance to continue one
        /// series, and create a new one to start again from the top.
        /// </summary>
        public class NextPointData
        {
            public int lineIndex;
            public DateTime previousTimestamp;

            public NextPointData()
            {
                lineIndex = 0;
                previousTimestamp = DateTime.MaxValue;
            }
        }
    }
}
