CREATE TABLE SampleShareFee (
  Id bigint PRIMARY KEY,
  ShareId bigint,
  FeeId bigint,
  Status smallint
);
