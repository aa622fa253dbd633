namespace Data.Model
{
    public  class SearchSingleInfoUserById
    {
        /// <summary>
        /// 用户登录名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 用户登录密码
        /// </summary>
        public string Password { get; set; }
    }
}
