using System.Collections.ObjectModel;
using System.Windows.Input;
using VelraTix.Core.Events;
using VelraTix.Core.Models;
using VelraTix.SharedPlatformLibrary.Transcription.Windows;

namespace VelraTix.SharedPlatformLibrary.Transcription.ViewModels
{
    /// <summary>
    /// The SNOMED search window: offers the list the opener sent (SnomedListMessage), filters it by
    /// the search text, and reports each tick or untick (SnomedSelectionMessage). At most
    /// MaxCodeCount items stay ticked; ticking one more unticks the oldest.
    /// </summary>
    public class SearchSnomedViewModel : BaseViewModel
    {
        private readonly IEventService _events;
        private readonly IWindowService _windowService;
        private List<SnomedSearchItem> _all = new();
        private readonly List<SnomedSearchItem> _selected = new();
        private int _maxCodeCount;
        private string _searchText = string.Empty;
        private ICommand? _toggleCommand;
        private ICommand? _closeCommand;

        public SearchSnomedViewModel(IEventService events, IWindowService windowService)
        {
            _events = events;
            _windowService = windowService;
            _events.Subscribe<SnomedListMessage>(Load);
        }

        public ObservableCollection<SnomedSearchItem> Items { get; } = new();

        public string SearchText
        {
            get => _searchText;
            set
            {
                _searchText = value ?? string.Empty;
                OnPropertyChanged(nameof(SearchText));
                Filter();
            }
        }

        public ICommand ToggleCommand => _toggleCommand ??= new RelayCommand(item => Toggle(item as SnomedSearchItem));

        public ICommand CloseCommand => _closeCommand ??= new RelayCommand(_ =>
        {
            _events.Unsubscribe<SnomedListMessage>(Load);
            _windowService.CloseWindow<SearchSnomedWindow>();
        });

        private void Load(SnomedListMessage message)
        {
            _maxCodeCount = message.MaxCodeCount;
            _all = message.DefaultItems ?? new List<SnomedSearchItem>();
            _selected.Clear();
            foreach (var chosen in message.SelectedItems ?? new List<SnomedSearchItem>())
            {
                var item = _all.FirstOrDefault(i => i.SnomedCode == chosen.SnomedCode);
                if (item is null) _all.Insert(0, item = chosen);
                item.IsSelected = true;
                _selected.Add(item);
            }
            Filter();
        }

        private void Filter()
        {
            Items.Clear();
            foreach (var item in _all.Where(i => string.IsNullOrWhiteSpace(SearchText)
                         || i.Text.Contains(SearchText, StringComparison.OrdinalIgnoreCase)
                         || i.SnomedCode.Contains(SearchText, StringComparison.Ordinal)))
                Items.Add(item);
        }

        private void Toggle(SnomedSearchItem? item)
        {
            if (item is null) return;
            if (item.IsSelected)
            {
                _selected.Add(item);
                while (_maxCodeCount > 0 && _selected.Count > _maxCodeCount)
                {
                    var oldest = _selected[0];
                    _selected.RemoveAt(0);
                    oldest.IsSelected = false;
                    _events.Publish(new SnomedSelectionMessage { Item = oldest, IsSelected = false });
                }
            }
            else
            {
                _selected.Remove(item);
            }
            _events.Publish(new SnomedSelectionMessage { Item = item, IsSelected = item.IsSelected });
        }
    }
}
