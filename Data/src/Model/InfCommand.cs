using System;


namespace Data.Model
{
    public class InfCommand
    {
        public InfCommand()
        {
            Id = -1;
            Type = -1;
            Description = "";
            FlagEnd = -1;
            CreateTime = DateTime.Parse("2000-01-01 23:59:59.000");
        }
        /// <summary>
        /// Id: ID，主键
        /// </summary>		
        public long Id
        {
            get;
            set;
        }
        /// <summary>
        /// Type: 类型
        /// </summary>		
        public short Type
        {
            get;
            set;
        }
        /// <summary>
        /// Description: 描述
        /// </summary>		
        public string Description
        {
            get;
            set;
        }
        /// <summary>
        /// FlagEnd: 标记的结束
        /// </summary>		
        public short FlagEnd
        {
            get;
            set;
        }
        /// <summary>
        /// CreateTime: 创建时间
        /// </summary>		
        public DateTime CreateTime
        {
            get;
            set;
        }
    }
}
