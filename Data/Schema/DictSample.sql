CREATE TABLE DictSample (
  Id integer PRIMARY KEY,
  Name varchar,
  EngName varchar,
  WbCode varchar,
  PyCode varchar,
  Description varchar,
  Status smallint,
  Type smallint,
  WhonetSpecType varchar,
  WhonetSpecCode varchar
);
