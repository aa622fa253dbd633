/*
 * Binds a function id to a WgpId, with a status where 1 means valid and 0 invalid.
 */
namespace Data.Model
{
    public class BasFunctionWgp
    {
        /// <summary>
        /// Status starts at -1, which is neither documented value.
        /// </summary>
        public BasFunctionWgp()
        {
            this.Id = -1;
            this.Status = -1;
            this.FunctionId = -1;
            this.WgpId = -1;
        }

        public long Id { get; set; }

        /// <summary>
        ///状态(1-有效 0-无效)
        /// </summary>
        public short Status { get; set; }

        public int FunctionId { get; set; }

        public long WgpId { get; set; }
    }
}
