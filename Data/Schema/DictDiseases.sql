CREATE TABLE DictDiseases (
  Id integer PRIMARY KEY,
  Name varchar,
  Status smallint,
  WbCode varchar,
  PyCode varchar,
  DepType smallint
);
