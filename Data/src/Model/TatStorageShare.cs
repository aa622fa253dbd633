/*
 * Links a share to a storage by ShareId and StorageId with a status.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// TatStorageShare实体类
    /// </summary>
    public class TatStorageShare
    {

        /// <summary>
        /// Sets all four fields to -1, so an unlinked record is not mistaken for ids of 0.
        /// </summary>
        public TatStorageShare()
        {
            Id = -1;
            ShareId = -1;
            Status = -1;
            StorageId = -1;
        }

        public  Int64  Id { get; set; }
        public  Int64  ShareId { get; set; }
        public  Int16  Status { get; set; }
        public  Int64  StorageId { get; set; }
    }
}
