namespace Data.Model
{
    public class DictSum
    {
        public DictSum()
        {
            Id = -1;
            Status = -1;
            SumType = -1;
            WbCode = "";
            PyCode = "";
            HspId = -1;
        }

        /// <summary>
        /// Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Status
        /// </summary>
        public short Status { get; set; }

        /// <summary>
        /// Contetn
        /// </summary>
        public string Contetn { get; set; }

        /// <summary>
        /// SumType
        /// </summary>
        public short SumType { get; set; }

        /// <summary>
        /// SumName
        /// </summary>
        public string SumName { get; set; }

        /// <summary>
        /// WbCode
        /// </summary>
        public string WbCode { get; set; }

        /// <summary>
        /// PyCode
        /// </summary>
        public string PyCode { get; set; }

        /// <summary>
        /// HspId
        /// </summary>
        public int HspId { get; set; }
    }

    public class GetDictSumInfo
    {
        /// <summary>
        /// Contetn
        /// </summary>
        public string Contetn { get; set; }

        /// <summary>
        /// SumType
        /// </summary>
        public short SumType { get; set; }

        /// <summary>
        /// ProfId
        /// </summary>
        public int ProfId { get; set; }

        /// <summary>
        /// WbCode
        /// </summary>
        public string WbCode { get; set; }

        /// <summary>
        /// PyCode
        /// </summary>
        public string PyCode { get; set; }

        /// <summary>
        /// DepId
        /// </summary>
        public int DepId { get; set; }

        /// <summary>
        /// SumId
        /// </summary>
        public int SumId { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
    }
}
