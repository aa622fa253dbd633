/*
 * One reservation linked to a register id (CenterRegister) and to a string RelRegisterId, with a
 * remark and Status. The constructor leaves CreateTime at DateTime.MinValue while the other fields
 * start at -1 or empty.
 */
using System;

namespace Data.Model
{
    /// <summary>
    ///     传染病预约
    ///     Xml对应实体
    /// </summary>
    [Serializable]
    public class ContagionReser
    {
        #region Default Constructor

        public ContagionReser()
        {
            Id = -1;
            CenterRegister = -1;
            RelRegisterId = "";
            Remark = "";
            Status = -1;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public long CenterRegister { get; set; }

        public string RelRegisterId { get; set; }

        public DateTime CreateTime { get; set; }

        public string Remark { get; set; }

        public short Status { get; set; }

        #endregion
    }
}
