CREATE TABLE InspFeeGroup (
  Id bigint PRIMARY KEY,
  FeeId bigint,
  DepGroup bigint,
  Status smallint
);
