/*
 * Carries one Int64 BeginPointId that starts at zero, because the empty constructor sets nothing.
 */
using System;

namespace Data.Model
{
    public class PDbaBackTablesQc
    {
        public Int64 BeginPointId { get; set; }
        public PDbaBackTablesQc(){
        }
    }
}
