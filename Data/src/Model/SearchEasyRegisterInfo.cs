/*
 * Shapes one registration search row, carrying ApplyDepName as text where EasyRegister has the int
 * ApplyDep. With no constructor, strings start null and numbers 0.
 */
using System;

namespace Data.Model
{
    public class SearchEasyRegisterInfo
    {
        public long Id { get; set; }
        public DateTime CreateTime { get; set; }
        public string PatientIdCard { get; set; }
        public string ApplyDepName { get; set; }
        public string ApplyDoc { get; set; }
        public short AgeUnit { get; set; }
        public short Age { get; set; }
        public short Sex { get; set; }
        public string PatientName { get; set; }
    }
}
