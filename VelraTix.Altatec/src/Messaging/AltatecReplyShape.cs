/*
 * Reply shapes with implicit values, so Unchanged is 0, the default.
 */
namespace VelraTix.Altatec.Messaging;

internal enum AltatecReplyShape
{
    Unchanged,
    Bom,
    Compressed,
    Escaped,
    Cdata,
    Plain,
}
