/*
 * Describes a logged variable by unit, oid, name and column; equality compares col only, so
 * variables that share a column match whatever their other fields hold.
 */
using System;

namespace MibeNia
{
    public class DataLogVar : IEquatable<DataLogVar>
    {
        public string unit;
        public string oid;
        public string name;
        public int col;

        public bool Equals(DataLogVar other)
        {
            return other.col == this.col;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as DataLogVar);
        }

        public override int GetHashCode()
        {
            return 0;
        }
    }
}
