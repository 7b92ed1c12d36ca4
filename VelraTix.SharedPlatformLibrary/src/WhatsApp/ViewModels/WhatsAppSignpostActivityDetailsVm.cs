using System.Collections.ObjectModel;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Responses;
using VelraTix.Services.Interfaces;

namespace VelraTix.SharedPlatformLibrary.WhatsApp.ViewModels;

/// <summary>
/// One WhatsApp conversation's summaries, read from the service its product names.
/// </summary>
public class WhatsAppSignpostActivityDetailsVm : BaseViewModel, IPageViewModel
{
    private readonly IWhatsAppService _whatsAppService;
    private WhatsAppConversation _whatsAppConversation;

    public WhatsAppSignpostActivityDetailsVm(IWhatsAppService whatsAppService)
    {
        _whatsAppService = whatsAppService;
    }

    public ObservableCollection<Summary> Summaries { get; } = new();

    public WhatsAppConversation WhatsAppConversation
    {
        get => _whatsAppConversation;
        set
        {
            _whatsAppConversation = value;
            OnPropertyChanged();
            LoadSummaries(value);
        }
    }

    private async void LoadSummaries(WhatsAppConversation conversation)
    {
        Summaries.Clear();
        if (conversation == null)
            return;

        var details = conversation.Product == ProductType.WhatsAppSignposting
            ? await _whatsAppService.GetWhatsAppSignpostConversationDetailsById(conversation.Id)
            : await _whatsAppService.GetPebbleConversationDetailsById(conversation.Id);
        foreach (var summary in details?.Summaries ?? new List<Summary>())
            Summaries.Add(summary);
    }
}
