namespace Data.Model
{
    /// <summary>
    /// 科室人员 (BasDepUser.GetUserInfoBy...; cf. BasDepUser)
    /// </summary>
    public class BasDepUsers
    {
        /// <summary>用户Id</summary>
        public long UserId { get; set; }
        /// <summary>姓名</summary>
        public string Name { get; set; }
        /// <summary>拼音码</summary>
        public string PyCode { get; set; }
        /// <summary>五笔码</summary>
        public string WbCode { get; set; }
        /// <summary>科室Id</summary>
        public int DepId { get; set; }
    }
}
