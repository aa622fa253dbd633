CREATE TABLE GdsBasis (
  Id integer PRIMARY KEY,
  Name varchar,
  EngName varchar,
  ShortName varchar,
  Type smallint,
  Note varchar,
  Status smallint,
  PyName varchar,
  WbCode varchar,
  Unit smallint
);
