/*
 * Plain data holder that pairs an id string with a value string, both starting out empty.
 */
namespace VelraTix.ViewModels;

public class AnswersField
{
    public string id { get; set; } = "";
    public string value { get; set; } = "";
}
