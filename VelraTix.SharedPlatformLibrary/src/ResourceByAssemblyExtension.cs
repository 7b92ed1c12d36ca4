using System;
using System.Reflection;
using System.Windows.Markup;
using VelraTix.SharedPlatformLibrary;

namespace VelraTix.SharedPlatformLibrary
{
    public class ResourceByAssemblyExtension : MarkupExtension
    {
        public string ResourcePath { get; set; }

        public ResourceByAssemblyExtension() { }

        public ResourceByAssemblyExtension(string resourcePath)
        {
            ResourcePath = resourcePath;
        }

        /// <summary>
        /// The URI points into the entry assembly, not this library. For entry "App" and path
        /// "Images/a.png" it gives "/App;component/Images/a.png".
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var entryAssembly = Assembly.GetEntryAssembly().GetName().Name;
            return new Uri($"/{entryAssembly};component/{ResourcePath}", System.UriKind.Relative);
        }
    }
}
