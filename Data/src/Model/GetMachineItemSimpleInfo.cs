/*
 * Minimal item listing row with an integer id, a name, and the WbCode and PyCode strings.
 */
using System;

namespace Data.Model
{
    public class GetMachineItemSimpleInfo
    {
        public Int32 Id { get; set; }
        public String Name { get; set; }
        public String WbCode { get; set; }
        public String PyCode { get; set; }
    }
}
