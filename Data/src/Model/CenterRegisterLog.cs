/*
 * Holds one log line for a register entry: who acted (name, id, department), when, the text
 * written and a short Type code.
 */
using System;

namespace Data.Model
{
    /// <summary>
    ///     CenterRegisterLog
    ///     Xml对应实体
    /// </summary>
    [Serializable]
    public class CenterRegisterLog
    {
        #region Default Constructor

        /// <summary>
        /// Sets ids and Type to -1 and strings to empty, but leaves OperaTime untouched, so it
        /// stays DateTime.MinValue until assigned.
        /// </summary>
        public CenterRegisterLog()
        {
            Id = -1;
            RegisterId = -1;
            OperaName = "";
            OperaId = -1;
            OperaDepId = -1;
            Content = "";
            Type = -1;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public long RegisterId { get; set; }

        public DateTime OperaTime { get; set; }

        public string OperaName { get; set; }

        public long OperaId { get; set; }

        public int OperaDepId { get; set; }

        public string Content { get; set; }

        public short Type { get; set; }

        #endregion
    }
}
