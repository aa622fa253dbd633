CREATE TABLE DictAnimalMedi (
  Id integer PRIMARY KEY,
  Name varchar,
  Status smallint,
  WbCode varchar,
  PyCode varchar
);
