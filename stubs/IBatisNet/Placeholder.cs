// Stand-in for IBatisNet: placeholder until SqlMapper.cs implements the mapper.
using System;
using System.Collections.Specialized;
using System.IO;
namespace IBatisNet.DataMapper.Configuration
{
    public class DomSqlMapBuilder
    {
        public NameValueCollection Properties { get; set; }
        public ISqlMapper Configure(Stream stream) { throw new NotImplementedException(); }
        public ISqlMapper ConfigureAndWatch(string resource) { throw new NotImplementedException(); }
    }
}
namespace IBatisNet.DataMapper.SessionStore
{
    public class HybridWebThreadSessionStore : ISessionStore
    {
        public HybridWebThreadSessionStore(string sqlMapperId) { }
        public ISqlMapSession LocalSession { get { return null; } }
        public void Store(ISqlMapSession session) { }
        public void Dispose() { }
    }
}
