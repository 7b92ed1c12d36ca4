/*
 * Assembly-level attribute that records a build environment name string.
 */
namespace VelraTix.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class EnvironmentAttribute(string environment) : Attribute
    {
        public string Environment { get; } = environment;
    }
}
