/*
 * A selectable search result. Only IsSelected raises PropertyChanged, and only when the value
 * actually changes, so bound views see selection changes but not edits to Text or the codes.
 * ToString joins Text and SnomedCode, e.g. "Example" and "123" give "Example | 123".
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace VelraTix.Core.Models
{
    public class SnomedSearchItem : INotifyPropertyChanged
    {
        public string Text { get; set; } = string.Empty;
        public string SnomedCode { get; set; } = string.Empty;
        public string CVT3Code { get; set; } = string.Empty;

        private bool isSelected;
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    OnPropertyChanged(nameof(IsSelected));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public override string ToString()
        {
            return Text + " | " + SnomedCode;
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
