// VelraTixWebViewModel.StateAndBridgeRequests.cs's older OnWebMessageReceived (WatcherProtocol / HandleLegacyWorkstationClaim era), a repeat of
// VelraTixWebViewModel.WebMessageReceived.cs's. Moved here unchanged from VelraTixWebViewModel.StateAndBridgeRequests.cs; left out of the build.
using System;
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using VelraTix.Core.Enums;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.SessionManager.Interface;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using Serilog;

namespace VelraTix.SharedPlatformLibrary.VelraTixView
{
    public partial class VelraTixWebViewModel : IDisposable
    {
        /// <summary>
        /// Async void event handler. Every exception has to be caught here, because one that
        /// escapes an async void method is raised on the dispatcher rather than returned to
        /// WebView2.
        /// </summary>
        private async void OnWebMessageReceived(object? sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            try
            {
                // WebMessageAsJson is always JSON. A page that posts an object as a pre-serialised
                // string reaches here double-encoded, so it is unwrapped before the type lookup.
                var json = UnwrapWebMessageJson(e.WebMessageAsJson);
                using var doc = JsonDocument.Parse(json);
                var root = doc.RootElement;

                // GetString throws InvalidOperationException when "type" is not a string. The
                // general catch below logs it, and the message is dropped without any ack.
                var type = root.TryGetProperty("type", out var typeEl) ? typeEl.GetString() : null;

                switch (type)
                {
                    case "context:resolve":
                        {
                            await HandleContextResolve(TryReadRequestId(root));
                            break;
                        }

                    case "settings:widget:changed":
                        {
                            HandleWidgetAppearanceChange(root, TryReadRequestId(root));
                            break;
                        }

                    case "watcher:event:option":
                        // Fire-and-forget: no ack is posted, so there is nothing to correlate.
                        {
                            await HandleWatcherEventOption(root);
                            break;
                        }

                    case "watcher:describe":
                        // A missing requestId means the ack has a null correlation field
                        // rather than being dropped.
                        {
                            HandleWatcherDescribe(root, TryReadRequestId(root));
                            break;
                        }

                    case WatcherProtocol.InboundWatcherRequestType:
                        {
                            HandleBridgeRequest(root);
                            break;
                        }

                    case "workstation:claimIdentity":
                        {
                            HandleLegacyWorkstationClaim(root);
                            break;
                        }

                    default:
                        _flow.Log($"WebMessageReceived: unknown type '{type ?? "<null>"}' — ignored");
                        break;
                }
            }
            catch (JsonException ex)
            {
                _flow.Log($"WebMessageReceived: malformed JSON, ignored: {ex.Message}");
            }
            catch (Exception ex)
            {
                _flow.Log($"WebMessageReceived: threw: {ex.Message}");
            }
        }
    }
}
