/*
 * Carries one result row for upload through an interface. The row holds the ResultId; the item
 * with its id, relation id, machine-side name, unit and order; the Result text and its Bound; a
 * short ResultStatus; and the machine and method names.
 */
namespace Data.Model
{
    public class UploadResultInfoByInterFace
    {
        public UploadResultInfoByInterFace()
        {
        }

        public long ResultId
        {
            get;
            set;
        }

        public int ItemId
        {
            get;
            set;
        }

        public string ItemRelId
        {
            get;
            set;
        }

        public string MachineItemName
        {
            get;
            set;
        }

        public int ItemOrder
        {
            get;
            set;
        }

        public string MachineItemUnit
        {
            get;
            set;
        }

        /// <summary>
        /// Result and Bound are plain strings, so this class does no numeric parsing or range check
        /// on them.
        /// </summary>
        public string Result
        {
            get;
            set;
        }

        public string Bound
        {
            get;
            set;
        }

        public short ResultStatus
        {
            get;
            set;
        }

        public int MachineId
        {
            get;
            set;
        }

        public string MachineName
        {
            get;
            set;
        }

        public string MethodName
        {
            get;
            set;
        }
    }
}
