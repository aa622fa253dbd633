/*
 * Pairs a Type with a SubType under one contagion id, with a Status code. All five fields start at
 * -1, so an unset SubType is distinct from 0.
 */
using System;

namespace Data.Model
{
    public class ContagionType
    {
        #region Default Constructor

        public ContagionType()
        {
            Id = -1;
            Status = -1;
            Type = -1;
            ContagionId = -1;
            SubType = -1;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public short Status { get; set; }

        public short Type { get; set; }

        public int ContagionId { get; set; }

        public short SubType { get; set; }

        #endregion
    }
}
