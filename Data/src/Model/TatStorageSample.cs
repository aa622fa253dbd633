/*
 * Links a sample to a storage by SampleId and StorageId with a status.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// TatStorageSample实体类
    /// </summary>
    public class TatStorageSample
    {

        /// <summary>
        /// Sets all four fields to -1, so an unlinked record is not mistaken for ids of 0.
        /// </summary>
        public TatStorageSample()
        {
            Id = -1;
            SampleId = -1;
            Status = -1;
            StorageId = -1;
        }

        public  Int64  Id { get; set; }
        public  Int64  SampleId { get; set; }
        public  Int16  Status { get; set; }
        public  Int64  StorageId { get; set; }
    }
}
