namespace Data.Model
{
    /// <summary>
    /// 医院下的用户 (InfoUser.SearchUserByHspId; cf. SearchUserById)
    /// </summary>
    public class SearchUserByHspId
    {
        /// <summary>用户Id</summary>
        public long UserId { get; set; }
        /// <summary>姓名</summary>
        public string Name { get; set; }
        /// <summary>科室Id</summary>
        public int DepId { get; set; }
        /// <summary>科室名称</summary>
        public string DepName { get; set; }
    }
}
