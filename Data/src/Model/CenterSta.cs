/*
 * Holds one named project with Status and Type codes. The constructor sets the numbers to -1 and
 * Name to empty rather than leaving them at 0 and null.
 */
using System;

namespace Data.Model
{
    /// <summary>
    ///     科研项目
    ///     Xml对应实体
    /// </summary>
    [Serializable]
    public class CenterSta
    {
        #region Default Constructor

        public CenterSta()
        {
            Id = -1;
            Name = "";
            Status = -1;
            Type = -1;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public string Name { get; set; }

        public short Status { get; set; }

        public short Type { get; set; }

        #endregion
    }
}
