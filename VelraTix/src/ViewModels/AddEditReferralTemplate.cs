/*
 * Holds the state for creating or editing a referral template. The body lives in Template as a
 * XAML-serialized FlowDocument, while the stored model carries plain text. EditTemplate turns a
 * model's plain text into that XAML. GetEditTemplate turns it back through GetPlainTemplate and
 * writes the result into the same model instance it was given.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using VelraTix.Core.Models;
using System.Windows.Documents;
using System.Windows.Markup;

namespace VelraTix.ViewModels
{
    public partial class AddEditReferralTemplate : ObservableObject
    {
        [ObservableProperty]
        private bool _isDefault;

        [ObservableProperty]
        private string _name = string.Empty;

        [ObservableProperty]
        private string _template = string.Empty;

        /// <summary>
        /// The model passed to EditTemplate. GetEditTemplate mutates and returns this same
        /// instance, and it stays null for a new template.
        /// </summary>
        private ReferralTemplate defaultTemplate;

        public AddEditReferralTemplate(ReferralTemplate referralTemplate = null)
        {
            if (referralTemplate != null)
            {
                EditTemplate(referralTemplate);
            }
            else
            { 
                // A new template starts as one empty paragraph, so Template already holds XAML
                // that GetPlainTemplate can load.
                var newDocument = new FlowDocument();
                var paragraph = new Paragraph(new Run(""));
                newDocument.Blocks.Add(paragraph);
                Template = XamlWriter.Save(newDocument);
            }
        }

        public string GetPlainTemplate()
        {
			// Any load or cast failure, such as malformed XAML, falls to the catch and yields an
			// empty string.
			try
			{
                FlowDocument flowDocument;
                using (var sr = new System.IO.StringReader(Template))
                using (var xr = System.Xml.XmlReader.Create(sr))
                    flowDocument = (FlowDocument)XamlReader.Load(xr);
                var textRange = new TextRange(flowDocument.ContentStart, flowDocument.ContentEnd);
                // The paragraph end comes back as a trailing line break, so a one-paragraph
                // "Hello" returns as "Hello" rather than "Hello\r\n".
                return textRange.Text.TrimEnd('\r', '\n');
            }
            catch
            {
                return "";
            }
		}

        public void SetTemplate(string letterTermplate)
        {
            // The whole string goes into a single Run inside one paragraph, so any line breaks in
            // it stay within that Run.
            var newDocument = new FlowDocument();
            var paragraph = new Paragraph(new Run(letterTermplate));
            newDocument.Blocks.Add(paragraph);
            var textRange = new TextRange(newDocument.ContentStart, newDocument.ContentEnd);
            var plainTemplateText = textRange.Text;
            Template = XamlWriter.Save(newDocument);
        }

        public void EditTemplate(ReferralTemplate template)
        {
            defaultTemplate = template;
            Name = template.Name;
            IsDefault = template.IsDefault;
            SetTemplate(template.Template);
        }

        public ReferralTemplate? GetEditTemplate()
        {
            // Returns null when the view model was built for a new template, and in that case
            // nothing is written back.
            if (defaultTemplate == null) return null;
            defaultTemplate.Name = Name;
            defaultTemplate.IsDefault = IsDefault;
            defaultTemplate.Template = GetPlainTemplate();
            return defaultTemplate;
        }
    }
}
