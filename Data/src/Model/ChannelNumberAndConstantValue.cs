/*
 * Bundles lists of channel numbers and constant values with one item's formula, default,
 * description, alias, expression and unit text. Both lists start null until assigned, and nothing
 * here ties their lengths together.
 */
using System;
using System.Collections.Generic;

namespace Data.Model
{
    public class ChannelNumberAndConstantValue
    {
        public List<String> ChannelNumber { get; set; }
        public List<String> ConstantValue { get; set; }
        public String ItemEngName { get; set; }
        public String Formula { get; set; }
        public String Default { get; set; }
        public String Description { get; set; }
        public String ItemAlias { get; set; }
        public String Expression { get; set; }
        public String Unit { get; set; }
    }
}
