/*
 * Code-behind for a resource dictionary; its constructor does nothing.
 */
using System.Windows;

namespace VelraTix.Resources
{
    public partial class SystemSettingsColour : ResourceDictionary
    {
        public SystemSettingsColour()
        {
        }
    }
}
