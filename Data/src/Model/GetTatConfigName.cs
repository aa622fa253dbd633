/*
 * An Id and Name pair with no logic; Name stays null until set.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// GetTatConfigName实体类
    /// </summary>
    public class GetTatConfigName
    {  

        public  Int64  Id { get; set; }
        public  String  Name { get; set; }
    }
}
