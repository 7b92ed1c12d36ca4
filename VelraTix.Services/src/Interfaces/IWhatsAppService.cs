/*
 * Declares lookups of WhatsApp signpost and Pebble conversations by NHS number, their details by
 * id, and a per-product summary file-back status update, each returning a nullable response.
 */
using VelraTix.Core.Responses;
using VelraTix.Core.Models;

namespace VelraTix.Services.Interfaces;

public interface IWhatsAppService
{
    Task<WhatsAppConversationResponse?> GetAllWhatsAppSignpostConversations(string nhsNumber);
    Task<WhatsAppMessageResponse?> GetWhatsAppSignpostConversationDetailsById(int id);
    Task<WhatsAppConversationResponse?> GetAllPebbleConversations(string nhsNumber);
    Task<WhatsAppMessageResponse?> GetPebbleConversationDetailsById(int id);
    Task<WhatsAppSummaryFileBackResponse?> UpdateSummaryFileBackStatusById(int id, bool status, ProductType product);
}
