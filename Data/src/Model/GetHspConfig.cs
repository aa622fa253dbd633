using System;
namespace Data.Model
{
    /// <summary>
    ///  实体类
    /// </summary>
    public class  GetHspConfig
    {        
        /// <summary>
        /// 医院ID
        /// </summary>
        public int HspId { get; set; }  
           
        /// <summary>
        /// 值
        /// </summary>
        public Int16 Value { get; set; }         
        /// <summary>
        /// 键名
        /// </summary>
        public string Key { get; set; }          
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }     
    }
}
