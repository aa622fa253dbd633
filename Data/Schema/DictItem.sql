CREATE TABLE DictItem (
  Id bigint PRIMARY KEY,
  Name varchar,
  EngName varchar,
  WbCode varchar,
  PyCode varchar,
  Unit varchar,
  Status smallint,
  Type smallint,
  ScopeType smallint,
  Expression varchar,
  MethodId integer
);
