CREATE TABLE DictSampleFomart (
  Id integer PRIMARY KEY,
  Name varchar,
  Status smallint,
  SampleId bigint,
  FlagSpecific smallint
);
