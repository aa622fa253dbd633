/*
 * Wraps the mapped statements in the InspGrpingDetails namespace: one insert, three queries and
 * two updates, keyed by group id, barcode id or a list of barcode ids. Each query and update packs
 * its arguments into a Hashtable under fixed keys such as GrpId and BarcodeId, and these keys must
 * match the parameter names the mapped statements read. SqlMapper comes from BaseIBatisDao, which
 * the constructor points at SqlMap.config.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// 组套细节
    /// </summary>
    public class InspGrpingDetailsDAO : BaseIBatisDao
    {
        public InspGrpingDetailsDAO()
            : base("SqlMap.config")
        {
        }


        public void InsertInspGrpingDetails(InspGrpingDetails _InspGrpingDetails)
        {
            // The inserts in the warn DAOs send their object as given, but this one first passes
            // the record through FilterHelper.ObjTrimString. The statement receives whatever that
            // call returns.
            SqlMapper.Insert("InspGrpingDetails.InsertInspGrpingDetails", FilterHelper.ObjTrimString<InspGrpingDetails>(_InspGrpingDetails));
        }


        /// <summary>
        /// 通过组套中心Id得到相关组套信息
        /// </summary>
        public IList<GetBarcodeInfoByGrping> GetBarcodeInfoByGrping(Int64 grpId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("GrpId", grpId);
            return SqlMapper.QueryForList<GetBarcodeInfoByGrping>("InspGrpingDetails.GetBarcodeInfoByGrping", ht);
        }
        /// <summary>
        /// 通过组套中心Id 和 试管Ids得到相关组套信息
        /// </summary>
        public IList<InspGrpingDetails> GetGrpingDetailsByBarcodeIds(IList<Int64> BarcodeIds, Int32 grpId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("GrpId", grpId);
            // The whole list goes in as a single map value under BarcodeIds, not as one entry per
            // id.
            ht.Add("BarcodeIds", BarcodeIds);
            return SqlMapper.QueryForList<InspGrpingDetails>("InspGrpingDetails.GetGrpingDetailsByBarcodeIds", ht);
        }
        /// <summary>
        /// 通过试管Id得到相关组套信息
        /// </summary>
        public IList<GetBarcodeInfoByGrping> GetBarcodeInfoByGrpingBarcodeId(Int64 barcodeId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("BarcodeId", barcodeId);
            return SqlMapper.QueryForList<GetBarcodeInfoByGrping>("InspGrpingDetails.GetBarcodeInfoByGrpingBarcodeId", ht);
        }

        /// <summary>
        /// 通过试管Id和组套id更新组套信息
        /// </summary>
        public Int32 UpdateInspGrpingDetailsGrpingId(Int64 grpId, Int64 barcodeId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("GrpId", grpId);
            ht.Add("BarcodeId", barcodeId);

            // Returns the affected row count that SqlMapper.Update reports. The statement id
            // (UpdateInspGrpingDetails) differs from this method's name.
            return SqlMapper.Update("InspGrpingDetails.UpdateInspGrpingDetails", ht);
        }
        /// <summary>
        /// 通过组套id，将组套规则下的试管(即相关组套明细)置空
        /// </summary>
        public Int32 ResetInspGrpingDetailsGrpingId(Int64 grpId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("GrpId", grpId);

            // Only GrpId is supplied here, with no BarcodeId, and the statement is a different one
            // from the method above.
            return SqlMapper.Update("InspGrpingDetails.UpdateInspGrpingDetailsByGrpId", ht);
        }
    }
}
