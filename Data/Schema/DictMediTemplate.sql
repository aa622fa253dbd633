CREATE TABLE DictMediTemplate (
  Name varchar,
  Status smallint,
  Id bigint PRIMARY KEY,
  MycoplasmaFlag smallint,
  Method smallint,
  RangeType smallint,
  Remarks varchar,
  FlagAdd smallint,
  MediResult smallint
);
