/*
 * Holds one SNOMED item's text, SNOMED code, optional CTV3 code and selection state. Whenever a
 * setter stores a different value, it raises PropertyChanged on the calling thread, so bound views
 * follow edits.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace VelraTix.Core.Models
{
    /// <summary>
    /// A selectable SNOMED item with synchronous property-change notification.
    /// </summary>
    public class SnomedItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private bool _isSelected;

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Assigning the current value raises no event, which prevents redundant refreshes
                // and loops between bindings that write back.
                if (_isSelected != value)
                {
                    _isSelected = value;
                    OnPropertyChanged(nameof(IsSelected));
                }
            }
        }

        private string _text = string.Empty;
        public string Text
        {
            get => _text;
            set
            {
                // String inequality here is ordinal and by value, so a value differing only in
                // case still counts as a change.
                if (_text != value)
                {
                    _text = value;
                    OnPropertyChanged(nameof(Text));
                }
            }
        }

        private string _snomedCode = string.Empty;
        public string SnomedCode
        {
            get => _snomedCode;
            set
            {
                if (_snomedCode != value)
                {
                    _snomedCode = value;
                    OnPropertyChanged(nameof(SnomedCode));
                }
            }
        }

        private string _ctv3Code = string.Empty;
        public string CTV3Code
        {
            get => _ctv3Code;
            set
            {
                if (_ctv3Code != value)
                {
                    _ctv3Code = value;
                    OnPropertyChanged(nameof(CTV3Code));
                }
            }
        }

        /// <summary>
        /// Prefers CTV3 when it is non-empty and otherwise falls back to the SNOMED code.
        /// </summary>
        public string DisplayCode => string.IsNullOrEmpty(CTV3Code) ? SnomedCode : CTV3Code;

        /// <summary>
        /// Text "A" with SNOMED "1" gives "A (SNOMED: 1)". Adding CTV3 "2" appends " (CTV3: 2)".
        /// </summary>
        public override string ToString()
        {
            var baseString = Text + " (SNOMED: " + SnomedCode + ")";
            if (!string.IsNullOrEmpty(CTV3Code))
            {
                baseString += " (CTV3: " + CTV3Code + ")";
            }
            return baseString;
        }
    }
}
