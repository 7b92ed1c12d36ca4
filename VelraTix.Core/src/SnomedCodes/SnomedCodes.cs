/*
 * Holds a fixed list of ethnicity choices, one for each 2011 census category for England and
 * Wales. Each choice is a SnomedCode built from its display term, a numeric code string and an
 * empty third argument. The list has 13 entries.
 */
using System.Collections.Generic;
using VelraTix.Core.Models;

namespace VelraTix.Core.SnomedCodes
{
    /// <summary>
    /// Static holder with no instance state; the list is its only member.
    /// </summary>
    public static class SnomedCodes
    {
        /// <summary>
        /// Built once when the type is first used, then shared by every caller. Callers get it as
        /// an IReadOnlyList, which exposes no add or remove. Entries stay in the order written, not
        /// numeric code order: the Caribbean entry (1968191000006111) comes before African
        /// (1968181000006113).
        /// </summary>
        public static IReadOnlyList<SnomedCode> EthnicityOptions { get; } = new List<SnomedCode>
        {
            new SnomedCode("White: English or Welsh or Scottish or Northern Irish or British - England and Wales ethnic category 2011 census", "1968051000006116", ""),
            new SnomedCode("White: any other White background - England and Wales ethnic category 2011 census", "1968081000006112", ""),
            new SnomedCode("Asian or Asian British: Indian - England and Wales ethnic category 2011 census", "1968131000006112", ""),
            new SnomedCode("Asian or Asian British: Pakistani - England and Wales ethnic category 2011 census", "1968141000006119", ""),
            new SnomedCode("Asian or Asian British: Bangladeshi - England and Wales ethnic category 2011 census", "1968151000006117", ""),
            new SnomedCode("Asian or Asian British: Chinese - England and Wales ethnic category 2011 census", "1968161000006115", ""),
            new SnomedCode("Asian or Asian British: any other Asian background - England and Wales ethnic category 2011 census", "1968171000006110", ""),
            new SnomedCode("Black or African or Caribbean or Black British: Caribbean - England and Wales ethnic category 2011 census", "1968191000006111", ""),
            new SnomedCode("Black or African or Caribbean or Black British: African - England and Wales ethnic category 2011 census", "1968181000006113", ""),
            new SnomedCode("Black or African or Caribbean or Black British: other Black or African or Caribbean background - England and Wales ethnic category 2011 census", "1968201000006114", ""),
            new SnomedCode("Mixed multiple ethnic groups: any other Mixed or multiple ethnic background - England and Wales ethnic category 2011 census", "1968121000006114", ""),
            new SnomedCode("Other ethnic group: Arab - England and Wales ethnic category 2011 census", "1968211000006112", ""),
            new SnomedCode("Other ethnic group: any other ethnic group - England and Wales ethnic category 2011 census", "1968221000006116", ""),
        };
    }
}
