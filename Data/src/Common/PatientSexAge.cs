/*
 * Holds sex, age, age unit and birthday, set either property by property or through the
 * four-argument constructor.
 */
using System;

namespace Data.Common
{
    public class PatientSexAge
    {
        public PatientSexAge()
        {

        }

        public PatientSexAge(short Sex,short Age,short AgeUnit,DateTime Brithday)
        {
            // this. is needed because each parameter shadows the property of the same name.
            this.Sex = Sex;
            this.Age = Age;
            this.AgeUnit = AgeUnit;
            this.Brithday = Brithday;
        }

        public short Sex { get; set; }
        public short Age { get; set; }
        public short AgeUnit { get; set; }
        public DateTime Brithday { get; set; }
    }
}
