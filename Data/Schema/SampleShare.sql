CREATE TABLE SampleShare (
  Id bigint PRIMARY KEY,
  ShareName varchar,
  Colour varchar,
  SampleCapacity varchar,
  PrintNumber smallint,
  Status smallint,
  TubeType smallint,
  HspId integer,
  OnlySingle smallint
);
