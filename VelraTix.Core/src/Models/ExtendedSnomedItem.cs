/*
 * Extends SnomedItem with an active flag, a CTV3 code and a fully specified name, and derives Tag
 * from that name.
 */
using System;

namespace VelraTix.Core.Models
{
    public class ExtendedSnomedItem : SnomedItem
    {
        public bool IsActive { get; set; }

        public string Tag
        {
            get
            {
                if (string.IsNullOrEmpty(this.FullySpecifiedName))
                    return string.Empty;

                // Tag is the text between the last '(' and the last ')' when the ')' comes later.
                // E.g. "Sample (finding)" gives "finding" and "x (a (b))" gives "b)"; no
                // parentheses, or a ')' before the '(', give empty.
                int lastOpenParen = this.FullySpecifiedName.LastIndexOf('(');
                int lastCloseParen = this.FullySpecifiedName.LastIndexOf(')');

                if (lastOpenParen >= 0 && lastCloseParen > lastOpenParen)
                {
                    string tag = this.FullySpecifiedName.Substring(lastOpenParen + 1, lastCloseParen - lastOpenParen - 1);
                    return tag;
                }
                return string.Empty;
            }
        }

        public string CTV3Code { get; set; } = string.Empty;
        public string FullySpecifiedName { get; set; } = string.Empty;
    }
}
