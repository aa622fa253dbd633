/*
 * Five display strings naming a machine, a profession, an item, a hospital and a province; all of
 * them start null.
 */
using System;
namespace Data.Model
{
    public class GetProfMachineItemName
    {
        public String MachineName { set; get; }
        public String ProfName { set; get; }
        public String ItemName { set; get; }
        public String HspName { set; get; }
        public String Province { set; get; }
    }
}
