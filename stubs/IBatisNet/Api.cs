// Stand-in for the public types of IBatisNet.Common and IBatisNet.DataMapper (not served on NuGet here):
// only the members that the project calls (namespaces that the code only imports hold a marker, so that they exist). The implementation is in SqlMapper.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace IBatisNet { internal static class NamespaceMarker { } }
namespace IBatisNet.Common.Utilities { internal static class NamespaceMarker { } }
namespace IBatisNet.Common.Exceptions { internal static class NamespaceMarker { } }
namespace IBatisNet.Common.Transaction { internal static class NamespaceMarker { } }
namespace IBatisNet.DataMapper.Configuration.Serializers { internal static class NamespaceMarker { } }
namespace IBatisNet.DataMapper.Exceptions { }
namespace IBatisNet.DataMapper.MappedStatements { internal static class NamespaceMarker { } }

namespace IBatisNet.Common
{
    /// <summary>A unit of work: one connection and, while open, one transaction.</summary>
    public interface IDalSession : IDisposable
    {
        void CommitTransaction();
        void CommitTransaction(bool closeConnection);
        void RollBackTransaction();
        void RollBackTransaction(bool closeConnection);
        void Complete();
    }
}

namespace IBatisNet.DataMapper
{
    public interface ISqlMapSession : IBatisNet.Common.IDalSession { }

    public interface ISqlMapper
    {
        string Id { get; }
        IBatisNet.DataMapper.SessionStore.ISessionStore SessionStore { get; set; }
        ISqlMapSession LocalSession { get; }
        ISqlMapSession BeginTransaction();
        ISqlMapSession BeginTransaction(bool openConnection);
        IList<T> QueryForList<T>(string statementName, object parameterObject);
        IList QueryForList(string statementName, object parameterObject);
        T QueryForObject<T>(string statementName, object parameterObject);
        object QueryForObject(string statementName, object parameterObject);
        object Insert(string statementName, object parameterObject);
        int Update(string statementName, object parameterObject);
        int Delete(string statementName, object parameterObject);
    }
}

namespace IBatisNet.DataMapper.SessionStore
{
    /// <summary>Keeps the current session of a mapper.</summary>
    public interface ISessionStore
    {
        ISqlMapSession LocalSession { get; }
        void Store(ISqlMapSession session);
        void Dispose();
    }
}
