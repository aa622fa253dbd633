/*
 * Carries one item level for saving: a Density label, target value, SD and CV, their reference
 * counterparts, and a LevelBatch label, with every number held as decimal.
 */
using System;
namespace Data.Model
{
    public class SaveItemLevel
    {
        public Int64 Id { get; set; }
        public String Density { get; set; }
        public Decimal TargetValue { get; set; }
        public Decimal Sd { get; set; }
        public Decimal Cv { get; set; }
        public Decimal ReferTargetValue { get; set; }
        public Decimal ReferSd { get; set; }
        public Decimal ReferCv { get; set; }
        public String LevelBatch { get; set; }
    }
}
