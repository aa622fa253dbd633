CREATE TABLE DictGerm (
  Id integer PRIMARY KEY,
  Name varchar,
  EngName varchar,
  WbCode varchar,
  PyCode varchar,
  GermTypeId smallint,
  Status smallint,
  GermClassId smallint,
  GermGroupId smallint,
  WhonetOrganism varchar
);
