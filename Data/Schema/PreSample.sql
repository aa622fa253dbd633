CREATE TABLE PreSample (
  Id bigint PRIMARY KEY,
  PreId bigint,
  SampleId bigint,
  Status smallint
);
