/*
 * Short evaluation summary; the constructor starts Note and EvalName as empty strings, while
 * EvalTime stays DateTime.MinValue and EvalId stays zero.
 */
using System;

namespace Data.Model
{
    public class GetSimpleInfoByMachineItem
    {
        public GetSimpleInfoByMachineItem(){
            Note = "";
            EvalName = "";
        }
        public DateTime EvalTime { get; set; }
        public String Note { get; set; }
        public String EvalName { get; set; }
        public Int64 EvalId { get; set; }
    }
}
