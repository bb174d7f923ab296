/*
 * Holds a device's uid, display name and last-activity time, counts two devices as equal when
 * their uid strings match, and builds display text from these fields.
 */
using System;

namespace MibeNia
{
    public class Device : IEquatable<Device>
    {
        public string uid, name;
        public DateTime lastActivity;

        public Device(string uid, string name)
        {
            this.uid = uid;
            this.name = name;
            this.lastActivity = DateTime.MinValue;
        }

        public bool Equals(Device other)
        {
            return other.uid.Equals(this.uid);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as Device);
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public string GetNameAndUid()
        {
            // Drops empty parts: name "Pump" with uid "7" gives "Pump (uid: 7)", and with an empty
            // uid just "Pump".
            return name.Length == 0 ? (uid.Length == 0 ? "" : "uid: " + uid) :  (uid.Length == 0 ? name : name + " (uid: " + uid + ")");
        }

        public string GetNameUidAndLastActivity()
        {
            // While lastActivity is still DateTime.MinValue, this prints 0001/01/01 00:00.
            return name + " (uid: " + uid + ", last activity: " + lastActivity.Year.ToString("D4") + "/" + lastActivity.Month.ToString("D2")
                + "/" + lastActivity.Day.ToString("D2") + " " + lastActivity.Hour.ToString("D2") + ":" + lastActivity.Minute.ToString("D2") + ")";
        }
    }
}
