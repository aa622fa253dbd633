/*
 * Writes error records, taking each record's Id from a serial number that BasNumberDAO issues for
 * a class number before the insert.
 */
using Data.DAO;
using Data.Model;

namespace Data.Common
{
    public class LogUtil
    {
        /// <summary>
        /// 错误log写入
        /// </summary>
        /// <param name="ErrorInfo"></param>
        /// <param name="RelationId"></param>
        public static void WriteErrorLog(string ErrorInfo, string RelationId)
        {
            LogError logError = new LogError();
            // The Id is filled in before the insert because InsertLogError receives the finished
            // record.
            logError.Id = LogUtil.GetSerialNumber(233);
            logError.ErrorInfo = ErrorInfo;
            logError.RelationId = RelationId;
            new LogErrorDAO().InsertLogError(logError);
        }


        /// <summary>
        /// 获取流水号
        /// </summary>
        /// <param name="classNo"></param>
        /// <returns></returns>
        public static long GetSerialNumber(short classNo)
        {
            // A new DAO is built on each call, so this class keeps no state between calls.
            BasNumberDAO basNumberDAO = new BasNumberDAO();
            return basNumberDAO.GetSerialNumber(classNo);
        }
    }
}
