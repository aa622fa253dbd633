/*
 * Flat row of strings for one item result, covering group, names, result, unit, bound and
 * description, plus a short ResultStatus code that starts at zero.
 */
namespace Data.Model
{
    public class GetDangerLogNoPhone
    {
        public string GroupName { get; set; }
     
        public string ItemName { get; set; }
        
        public string ItemEngName { get; set; }
        
        public string Result { get; set; }
       
        public string Unit { get; set; }

        public string Bound { get; set; }

        public short ResultStatus { get; set; }
        
        public string Description { get; set; }
    }
}
