using System.Collections.ObjectModel;
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Responses;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;

namespace VelraTix.SharedPlatformLibrary.WhatsApp.ViewModels;

/// <summary>
/// The current patient's WhatsApp conversations for one product: signposting, or the Pebble chat
/// (JoyChat). DetailsWindowVM pushes it and reloads it when the product changes.
/// </summary>
public class WhatsAppSignpostActivityVm : BaseViewModel, IPageViewModel
{
    private readonly IWhatsAppService _whatsAppService;
    private readonly ISessionManager _sessionManager;

    public WhatsAppSignpostActivityVm(IWhatsAppService whatsAppService, ISessionManager sessionManager)
    {
        _whatsAppService = whatsAppService;
        _sessionManager = sessionManager;
    }

    public WhatsAppProduct Product { get; private set; }

    public ObservableCollection<WhatsAppConversation> Conversations { get; } = new();

    public async void LoadWhatsAppData(WhatsAppProduct product)
    {
        Product = product;
        OnPropertyChanged(nameof(Product));
        Conversations.Clear();
        var nhsNumber = _sessionManager.CurrentPatient?.NHSNumber;
        if (string.IsNullOrEmpty(nhsNumber))
            return;

        var response = product == WhatsAppProduct.WhatsAppSignposting
            ? await _whatsAppService.GetAllWhatsAppSignpostConversations(nhsNumber)
            : await _whatsAppService.GetAllPebbleConversations(nhsNumber);
        foreach (var conversation in response?.Conversations ?? new List<WhatsAppConversation>())
            Conversations.Add(conversation);
    }
}
