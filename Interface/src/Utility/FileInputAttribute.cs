/*
 * Attribute for methods that carries a name and description; the private setters mean both are
 * fixed once the constructor sets them.
 */
using System;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Description;

namespace Interface.Utility
{
    #region 上传文件的参数配置
    /// <summary>
    /// 上传文件的参数配置
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class FileInputAttribute : Attribute
    {
        public FileInputAttribute(string name, string description)
        {
            Name = name;
            Description = description;
        }

        public string Name { get; private set; }
        public string Description { get; private set; }
    }
    #endregion
}
