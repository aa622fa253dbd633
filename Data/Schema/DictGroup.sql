CREATE TABLE DictGroup (
  Id bigint PRIMARY KEY,
  Name varchar,
  WbCode varchar,
  PyCode varchar,
  Status smallint,
  EngName varchar,
  Type integer,
  "order" integer,
  UseFlag smallint,
  SubType smallint,
  MethodId integer
);
