/*
 * Holds an OpenName and a long OpenId, together with int DepId and HspId.
 */
namespace Data.Model
{
    public class GetResultApplyGroupOper
    {
        public string OpenName { get; set; }

        public long OpenId { get; set; }

        public int DepId { get; set; }

        public int HspId { get; set; }
    }
}
