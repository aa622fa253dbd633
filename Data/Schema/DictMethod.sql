CREATE TABLE DictMethod (
  Id integer PRIMARY KEY,
  Name varchar,
  PyCode varchar,
  WbCode varchar,
  Status smallint
);
