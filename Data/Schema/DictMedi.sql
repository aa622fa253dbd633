CREATE TABLE DictMedi (
  Id integer PRIMARY KEY,
  Name varchar,
  EngName varchar,
  WbCode varchar,
  PyCode varchar,
  MediType smallint,
  Status smallint,
  WhonetMicCode varchar,
  WhonetKbCode varchar,
  "order" integer,
  ShortName varchar,
  MediGroup smallint
);
