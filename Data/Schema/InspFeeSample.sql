CREATE TABLE InspFeeSample (
  Id bigint PRIMARY KEY,
  FeeId bigint,
  Status smallint,
  SampleId integer
);
