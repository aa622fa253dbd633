/*
 * Looks up the center's discounted price for a submitting hospital's order in two steps: it maps
 * the order to a center fee dictionary entry, then reads the center discount for that entry. It
 * returns -1 when either step finds nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Data.DAO;
using Data.Model;

namespace Interface.Service
{
    /// <summary>
    /// 中心价格工具
    /// </summary>
    public static class CenterTool
    {
        /// <summary>
        /// 取送检机构医嘱在中心的折扣价
        /// </summary>
        /// <param name="ApplyHspId">送检机构</param>
        /// <param name="FeeId">送检机构医嘱</param>
        /// <param name="ExcuteDepId">执行科室（-1 不限）</param>
        /// <param name="DictFeeId">返回项目字典主键</param>
        /// <param name="CenterHspId">中心机构</param>
        /// <returns>折扣价，无折扣返回 -1</returns>
        public static decimal GetCenterPrice(int ApplyHspId, long FeeId, int ExcuteDepId, ref long DictFeeId, ref int CenterHspId)
        {
            // The lookup is limited to the submitting hospital and the status list {1}. Only the
            // first matching row is used afterwards.
            IList<CenterHspFee> hspFee = new CenterHspFeeDAO().GetCenterHspFeeInfo(-1, FeeId, new List<short> { 1 }, new List<int> { ApplyHspId }, -1);
            if (hspFee.Count.Equals(0))
            {
                return -1;
            }
            // The dictionary key is handed back through the ref parameter before the discount
            // lookup, so the caller keeps it even when the method then returns -1.
            DictFeeId = hspFee[0].DictFeeId;
            IList<GetCenterGdisInfoByDictFeeId> dis = new CenterGdisDAO().GetCenterGdisInfoByDictFeeId(CenterHspId, ApplyHspId, DictFeeId);
            return dis.Count.Equals(0) ? -1 : dis.First().Price;
        }
    }
}
