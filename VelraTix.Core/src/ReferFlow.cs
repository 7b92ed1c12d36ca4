/*
 * Holds one InProgress flag, false until set.
 */
using VelraTix.Core.Enums;
using VelraTix.Core.Models;

namespace VelraTix.Core
{
    public class ReferFlow
    {
        public bool InProgress { get; set; }
    }
    
}
