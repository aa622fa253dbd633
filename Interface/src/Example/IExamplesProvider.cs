namespace Interface.Example
{
    /// <summary>
    /// 示例提示信息提供者
    /// </summary>
    public interface IExamplesProvider
    {
        /// <summary>
        /// 获取示例
        /// </summary>
        object GetExamples();
    }
}
