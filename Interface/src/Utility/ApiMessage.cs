/*
 * Plain data carriers for API responses and synchronization records: ReturnDTO<T> and ReturnDTO
 * hold a status code and a message, with the generic form adding a typed payload in Obj, while
 * SynchData and Synch2Data pair a numeric Id with a string RelId, Synch2Data adding a numeric Key.
 */
namespace Interface.Utility
{
    public class ReturnDTO<T>
    {
        public ReturnDTO()
        {
            // State starts at -1, so a result whose code is never assigned still reads as -1.
            State = -1;
        }

        /// <summary>
        /// 返回状态码
        /// </summary>
        public int State { get; set; }

        public T Obj { get; set; }

        public string Message { get; set; }
    }

    public class ReturnDTO
    {
        public ReturnDTO()
        {
            State = -1;
        }

        /// <summary>
        /// 返回状态码
        /// </summary>
        public int State { get; set; }

        public string Message { get; set; }
    }

    public class SynchData
    {
        public SynchData(long Id, string RelId)
        {
            this.Id = Id;
            this.RelId = RelId;
        }

        public long Id { get; set; }

        public string RelId { get; set; }
    }
    public class Synch2Data
    {
        public Synch2Data(long Id, string RelId,long Key)
        {
            this.Id = Id;
            this.RelId = RelId;
            this.Key = Key;
        }

        public long Id { get; set; }

        public string RelId { get; set; }
        public long Key { get; set; }
    }
}
