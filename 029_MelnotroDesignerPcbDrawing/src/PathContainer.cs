/*
 * Wraps a file path for display and comparison: ToString shows the file name without directory or
 * extension, while equality and hashing use the full path with ordinal, case-sensitive comparison.
 */
using System.ComponentModel;
using System.IO;

namespace Melnotro.Designer.PcbDrawing
{
    public class PathContainer : INotifyPropertyChanged
    {
        public PathContainer(string fullName)
        {
            FullName = fullName;
        }

        internal string FullName
        {
            get;
        }

        internal string ReadableName
        {
            get
            {
                // For example, a path ending in "board.pcb" reads as "board".
                return Path.GetFileNameWithoutExtension(FullName);
            }
        }

        public override string ToString()
        {
            return ReadableName;
        }

        public override bool Equals(object obj)
        {
            if (obj is not PathContainer other)
            {
                return false;
            }

            return string.Equals(other.FullName, FullName);
        }

        public override int GetHashCode()
        {
            // Null and empty paths both hash to 0, though Equals still treats them as different.
            if (string.IsNullOrEmpty(FullName))
            {
                return 0;
            }

            return FullName.GetHashCode();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
