/*
 * Maps a department (DepId) to a Type code under one contagion id, with a Status code. Every field
 * starts at -1.
 */
using System;

namespace Data.Model
{
    public class ContagionDepType
    {
        #region Default Constructor

        public ContagionDepType()
        {
            Id = -1;
            Status = -1;
            DepId = -1;
            Type = -1;
            ContagionId = -1;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public short Status { get; set; }

        public int DepId { get; set; }

        public short Type { get; set; }

        public int ContagionId { get; set; }

        #endregion
    }
}
