/*
 * DictPathologyFomart pairs a SystermType code with a SampleFomartId and a Describe text. The
 * other two classes are query rows: one lists formats with their names and descriptions, and one
 * returns the system and format names.
 */
using System;

namespace Data.Model
{
    public class DictPathologyFomart
    {
        #region Default Constructor

        /// <summary>
        /// This is the only constructor in the file. The two row classes start with null strings
        /// and a 0 Id.
        /// </summary>
        public DictPathologyFomart()
        {
            Id = -1;
            SystermType = -1;
            SampleFomartId = -1;
            Status = -1;
            Describe = "";
        }

        #endregion

        #region Public Propertys

        public int Id { get; set; }

        public short SystermType { get; set; }

        public int SampleFomartId { get; set; }

        public short Status { get; set; }

        public string Describe { get; set; }

        #endregion
    }

    /// <summary>
    ///     按系统类型查询病理取材格式
    ///     Xml对应实体
    /// </summary>
    [Serializable]
    public class SearchPathologyFomartInfoBySysterm
    {
        #region Public Propertys

        public int Id { get; set; }

        public string SampleFomartName { get; set; }

        public string Describe { get; set; }

        #endregion
    }

    /// <summary>
    ///     Xml对应实体
    /// </summary>
    [Serializable]
    public class GetPathologyFomartById
    {
        #region Public Propertys

        public string SystermName { get; set; }

        public string SampleFomartName { get; set; }

        #endregion
    }
}
