/*
 * Fee dictionary data. DictFee is one fee item with seven decimal price columns, two code strings,
 * a short name, a province, a DisType, a RateId and a Code. SearchDictFeeInfo is a two-field id
 * and name row for lookups.
 */
using System;

namespace Data.Model
{
    /// <summary>
    ///     收费项目
    ///     Xml对应实体
    /// </summary>
    [Serializable]
    public class DictFee
    {
        #region Default Constructor

        public DictFee()
        {
            Id = -1;
            FeeName = "";
            // All seven price properties start at -1m rather than 0, so a price that was never
            // filled in can be told from a real zero price.
            InspPrice2 = decimal.MinusOne;
            InspPrice3 = decimal.MinusOne;
            InspPrice1 = decimal.MinusOne;
            Status = -1;
            WbCode = "";
            PyCode = "";
            FeeSname = "";
            ProvinceId = -1;
            InspPrice4 = decimal.MinusOne;
            InspPrice5 = decimal.MinusOne;
            InspPrice2s = decimal.MinusOne;
            InspPrice1s = decimal.MinusOne;
            DisType = -1;
            RateId = -1;
            Code = "";
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public string FeeName { get; set; }

        public decimal InspPrice2 { get; set; }

        public decimal InspPrice3 { get; set; }

        public decimal InspPrice1 { get; set; }

        public short Status { get; set; }

        public string WbCode { get; set; }

        public string PyCode { get; set; }

        public string FeeSname { get; set; }

        public short ProvinceId { get; set; }

        public decimal InspPrice4 { get; set; }

        public decimal InspPrice5 { get; set; }

        public decimal InspPrice2s { get; set; }

        public decimal InspPrice1s { get; set; }

        public int DisType { get; set; }

        public long RateId { get; set; }

        public string Code { get; set; }

        #endregion
    }

    /// <summary>
    /// Holds only an id and a name and has no constructor, so FeeName is null until assigned.
    /// </summary>
    public class SearchDictFeeInfo
    {
        public long Id { get; set; }

        public string FeeName { get; set; }
    }
}
