CREATE TABLE DictSum (
  Id integer PRIMARY KEY,
  Name varchar,
  Status smallint,
  Contetn varchar,
  SumType smallint,
  SumName varchar,
  WbCode varchar,
  PyCode varchar,
  HspId integer
);
