/*
 * Carries an item's Int32 ID, its name and two further code strings; there is no logic.
 */
using System;
namespace Data.Model
{
    public class GetItemInfoByMachineId
    {
        public Int32 ItemId { get; set; }
        public String ItemName { get; set; }
        public String ItemPyCode { get; set; }
        public String ItemWbCode { get; set; }
    }
}
