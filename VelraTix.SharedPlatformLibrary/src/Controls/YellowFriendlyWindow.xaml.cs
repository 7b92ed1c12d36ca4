/*
 * Renders a string into RichTextContent and turns each http, https or www substring into a
 * hyperlink that opens through the operating system shell. Changes to Text or LineHeight rebuild
 * the whole FlowDocument through UpdateContent. Changes to FontSize and Foreground are copied
 * straight onto RichTextContent. FontSize and Foreground hide the inherited UserControl members
 * with new, so setting them through this class writes to the properties registered here.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelraTix.SharedPlatformLibrary.Controls;

public partial class HyperlinkTextBlock : UserControl
{
    public static readonly DependencyProperty TextProperty =
        DependencyProperty.Register("Text", typeof(string), typeof(HyperlinkTextBlock),
            new PropertyMetadata(string.Empty, OnTextChanged));

    public static readonly DependencyProperty FontSizeProperty =
        DependencyProperty.Register("FontSize", typeof(double), typeof(HyperlinkTextBlock),
            new PropertyMetadata(14.0, OnFontSizeChanged));

    public static readonly DependencyProperty ForegroundProperty =
        DependencyProperty.Register("Foreground", typeof(System.Windows.Media.Brush), typeof(HyperlinkTextBlock),
            new PropertyMetadata(System.Windows.Media.Brushes.Black, OnForegroundChanged));

    public static readonly DependencyProperty LineHeightProperty =
        DependencyProperty.Register("LineHeight", typeof(double), typeof(HyperlinkTextBlock),
            new PropertyMetadata(20.0, OnLineHeightChanged));

    public HyperlinkTextBlock()
    {
        InitializeComponent();
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public new double FontSize
    {
        get => (double)GetValue(FontSizeProperty);
        set => SetValue(FontSizeProperty, value);
    }

    public new System.Windows.Media.Brush Foreground
    {
        get => (System.Windows.Media.Brush)GetValue(ForegroundProperty);
        set => SetValue(ForegroundProperty, value);
    }

    public double LineHeight
    {
        get => (double)GetValue(LineHeightProperty);
        set => SetValue(LineHeightProperty, value);
    }

    private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is HyperlinkTextBlock control)
        {
            control.UpdateContent();
        }
    }

    private static void OnFontSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is HyperlinkTextBlock control)
        {
            // The callback fires only when the value changes, so the 14.0 default is not copied
            // onto RichTextContent until some other size is set; the same holds for the Black
            // foreground default.
            control.RichTextContent.FontSize = (double)e.NewValue;
        }
    }

    private static void OnForegroundChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is HyperlinkTextBlock control)
        {
            control.RichTextContent.Foreground = (System.Windows.Media.Brush)e.NewValue;
        }
    }

    private static void OnLineHeightChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is HyperlinkTextBlock control)
        {
            control.UpdateContent();
        }
    }

    /// <summary>
    /// Each call builds a fresh FlowDocument with one zero-margin paragraph and swaps it in, so the
    /// old document and its hyperlink handlers are dropped with it.
    /// </summary>
    private void UpdateContent()
    {
        var flowDocument = new System.Windows.Documents.FlowDocument();
        var paragraph = new System.Windows.Documents.Paragraph
        {
            Margin = new System.Windows.Thickness(0),
            LineHeight = LineHeight
        };

        // Null or empty text yields an empty document with no paragraph.
        if (string.IsNullOrEmpty(Text))
        {
            RichTextContent.Document = flowDocument;
            return;
        }

        var urlPattern = @"(https?://[^\s\[\]]+|www\.[^\s\[\]]+)";
        var regex = new System.Text.RegularExpressions.Regex(urlPattern);
        var matches = regex.Matches(Text);

        if (matches.Count == 0)
        {
            paragraph.Inlines.Add(new System.Windows.Documents.Run(Text));
        }
        else
        {
            int lastIndex = 0;

            foreach (System.Text.RegularExpressions.Match match in matches)
            {
                if (match.Index > lastIndex)
                {
                    var beforeText = Text.Substring(lastIndex, match.Index - lastIndex);
                    paragraph.Inlines.Add(new System.Windows.Documents.Run(beforeText));
                }

                var url = match.Value;
                if (!System.Uri.TryCreate(url.StartsWith("http") ? url : "https://" + url, System.UriKind.Absolute, out var navigateUri))
                {
                    paragraph.Inlines.Add(new System.Windows.Documents.Run(url));
                    lastIndex = match.Index + match.Length;
                    continue;
                }

                // The tooltip shows the matched text, not the normalized URI.
                var hyperlink = new System.Windows.Documents.Hyperlink(
                    new System.Windows.Documents.Run(url))
                {
                    NavigateUri = navigateUri,
                    ToolTip = url
                };

                // A hyperlink outside a navigation host does not navigate by itself, so this
                // handler launches the URI.
                hyperlink.RequestNavigate += Hyperlink_RequestNavigate;
                paragraph.Inlines.Add(hyperlink);

                lastIndex = match.Index + match.Length;
            }

            // Adds any text after the last match.
            if (lastIndex < Text.Length)
            {
                var remainingText = Text.Substring(lastIndex);
                paragraph.Inlines.Add(new System.Windows.Documents.Run(remainingText));
            }
        }

        flowDocument.Blocks.Add(paragraph);
        RichTextContent.Document = flowDocument;
    }

    private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
    {
        try
        {
            // UseShellExecute hands the absolute URI to the shell so the default handler opens it.
            // Handled is set only when the launch succeeds, and any exception is swallowed, so a
            // failed launch shows nothing.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
            {
                FileName = e.Uri.AbsoluteUri,
                UseShellExecute = true
            });
            e.Handled = true;
        }
        catch (Exception)
        {
        }
    }
}
