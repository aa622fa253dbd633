/*
 * State starts at -1 and Message at a preset text until a caller overwrites them.
 */
namespace Data.Common
{
    public class ReturnData
    {
        public ReturnData()
        {
            State = -1;
            Message = "请联系管理员";
        }

        public int State { get; set; }
        public string Message { get; set; }
    }
}
